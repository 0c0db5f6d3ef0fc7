/*
 * Checks how the depot types are stored. It covers the names and types carried by their Item and
 * Field attributes, and whether Depot and ProgressInfo come back intact after
 * DataContractSerializer writes and reads them through memory. RoundTrip is the helper that both
 * serialization checks share.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Depot;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.ServerCluster.Tests
{
    public class StorageTests
    {
        /// <summary>
        /// Writes the value into a memory stream, rewinds it and reads back a new object. Without
        /// resetting Position, the read would start at the end of the written data.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void Attributes_GiveTheStorageNames()
        {
            Assert.Equal("Depot", typeof(Depot.Depot).GetCustomAttribute<ItemAttribute>().Name);
            Assert.Equal("DepotDisk", typeof(DepotDisk).GetCustomAttribute<ItemAttribute>().Name);

            var label = typeof(Depot.Depot).GetProperty("Label").GetCustomAttribute<FieldAttribute>();
            var depotStatus = typeof(Depot.Depot).GetProperty("Status").GetCustomAttribute<FieldAttribute>();
            var diskType = typeof(DepotDisk).GetProperty("Type").GetCustomAttribute<FieldAttribute>();
            Assert.Equal("Label", label.Name);
            // Type is given where the stored form is an enum, as for the Status and Type
            // properties, while the string Label leaves it null.
            Assert.Null(label.Type);
            Assert.Equal(typeof(DepotStatus), depotStatus.Type);
            Assert.Equal(typeof(DiskType), diskType.Type);
        }

        [Fact]
        public void DepotAndProgress_SurviveDataContractSerialization()
        {
            var depot = new Depot.Depot { Label = "files", Status = DepotStatus.Full };
            depot.AddDepotDisk(new DepotDisk { DriveLetter = "D", Root = "data", CreatedOn = new DateTime(2021, 3, 5) });
            var progress = new ProgressInfo { CopiedSizes = 250, TotalSizes = 1000, Type = ProgressType.Backup, Status = ProgressStatus.Copying, ElapseTime = TimeSpan.FromSeconds(9) };

            // PrimaryPath and CreateTime are derived from the disk list, so checking them on the
            // copy shows that the disk came back along with the label and status.
            var depotBack = RoundTrip(depot);
            var progressBack = RoundTrip(progress);

            Assert.Equal("files", depotBack.Label);
            Assert.Equal(DepotStatus.Full, depotBack.Status);
            Assert.Equal("D:" + Path.DirectorySeparatorChar + "data", depotBack.PrimaryPath);
            Assert.Equal(new DateTime(2021, 3, 5), depotBack.CreateTime);
            Assert.Equal(250, progressBack.CopiedSizes);
            Assert.Equal(1000, progressBack.TotalSizes);
            Assert.Equal(ProgressType.Backup, progressBack.Type);
            Assert.Equal(ProgressStatus.Copying, progressBack.Status);
            Assert.Equal(TimeSpan.FromSeconds(9), progressBack.ElapseTime);
        }
    }
}
