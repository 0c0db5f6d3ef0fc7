/*
 * Checks with xUnit how the depot keeps its disks. AddDepotDisk appends in order, and primary and
 * secondary are the first non-removed disk of each type. Paths join the drive letter and root, the
 * create time is the earliest of all disks, and dates print without padding. Each test builds its
 * own depot, so no state is shared between tests.
 */
using System;
using System.IO;
using PELDEBEX.ServerCluster.Depot;
using Xunit;

namespace PELDEBEX.ServerCluster.Tests
{
    public class DepotTests
    {
        /// <summary>
        /// Expected paths use the platform's separator, so the assertions hold on any operating
        /// system.
        /// </summary>
        private static readonly char Sep = Path.DirectorySeparatorChar;

        /// <summary>
        /// Sets only the fields the tests vary, and Status keeps its default, which the tests count
        /// as active.
        /// </summary>
        private static DepotDisk Disk(DiskType type, string letter, string root, DateTime createdOn)
        {
            return new DepotDisk { Type = type, DriveLetter = letter, Root = root, CreatedOn = createdOn };
        }

        [Fact]
        public void AddDepotDisk_GrowsTheEmptyArrayAndKeepsOrder()
        {
            var depot = new Depot.Depot();
            var first = new DepotDisk();
            var second = new DepotDisk();

            depot.AddDepotDisk(first);
            depot.AddDepotDisk(second);

            Assert.Equal(new[] { first, second }, depot.DepotDisks);
        }

        [Fact]
        public void PrimaryAndSecondary_AreTheFirstActiveDiskOfTheirType()
        {
            var depot = new Depot.Depot();
            Assert.Null(depot.PrimaryDisk);
            Assert.Null(depot.SecondaryDisk);

            var removed = Disk(DiskType.PrimaryDisk, "C", "old", DateTime.Today);
            removed.Status = DiskStatus.Removed;
            var primary = Disk(DiskType.PrimaryDisk, "D", "data", DateTime.Today);
            var secondary = Disk(DiskType.SecondaryDisk, "E", "copy", DateTime.Today);
            depot.AddDepotDisk(removed);
            depot.AddDepotDisk(secondary);
            // Removed C comes first and F comes after D, so D is chosen only if removed disks are
            // skipped and the earliest active match wins.
            depot.AddDepotDisk(primary);
            depot.AddDepotDisk(Disk(DiskType.PrimaryDisk, "F", "later", DateTime.Today));

            Assert.Same(primary, depot.PrimaryDisk);
            Assert.Same(secondary, depot.SecondaryDisk);
            // Removing the only secondary afterwards makes SecondaryDisk null, so the choice
            // follows the current status.
            secondary.Status = DiskStatus.Removed;
            Assert.Null(depot.SecondaryDisk);
        }

        [Fact]
        public void Paths_JoinLetterAndRoot_AndThrowWithoutAnActiveDisk()
        {
            var depot = new Depot.Depot();
            // With no active disk, the path properties throw NullReferenceException rather than
            // returning null.
            Assert.Throws<NullReferenceException>(() => depot.PrimaryPath);
            Assert.Throws<NullReferenceException>(() => depot.SecondaryPath);

            depot.AddDepotDisk(Disk(DiskType.PrimaryDisk, "D", "data", DateTime.Today));
            depot.AddDepotDisk(Disk(DiskType.SecondaryDisk, "E", "copy", DateTime.Today));

            Assert.Equal("D:" + Sep + "data", depot.PrimaryPath);
            Assert.Equal("E:" + Sep + "copy", depot.SecondaryPath);
        }

        [Fact]
        public void CreateTime_IsTheEarliestOfAllDisks_RemovedIncluded()
        {
            var depot = new Depot.Depot();
            // An empty depot reports DateTime.MaxValue.
            Assert.Equal(DateTime.MaxValue, depot.CreateTime);

            var removed = Disk(DiskType.PrimaryDisk, "C", "old", new DateTime(2020, 1, 1));
            removed.Status = DiskStatus.Removed;
            depot.AddDepotDisk(Disk(DiskType.PrimaryDisk, "D", "data", new DateTime(2021, 6, 1)));
            depot.AddDepotDisk(removed);
            depot.AddDepotDisk(Disk(DiskType.SecondaryDisk, "E", "copy", new DateTime(2022, 1, 1)));

            Assert.Equal(new DateTime(2020, 1, 1), depot.CreateTime);
        }

        [Fact]
        public void DiskPath_IsNullWithoutLetterOrRoot()
        {
            Assert.Equal("D:" + Sep + "data", Disk(DiskType.PrimaryDisk, "D", "data", DateTime.Today).DiskPath);
            // An empty letter or a null root each give a null path.
            Assert.Null(Disk(DiskType.PrimaryDisk, "", "data", DateTime.Today).DiskPath);
            Assert.Null(Disk(DiskType.PrimaryDisk, "D", null, DateTime.Today).DiskPath);
        }

        [Fact]
        public void FormatISODateTime_DoesNotPad()
        {
            // Month, day, hour, minute and second are written without leading zeros.
            Assert.Equal("2021-3-5 9:7:3", DepotDisk.FormatISODateTime(new DateTime(2021, 3, 5, 9, 7, 3)));
        }
    }
}
