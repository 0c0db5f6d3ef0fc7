/*
 * Builds a depot in memory from two primary disks and one secondary disk, with one primary marked
 * removed. It then prints the label, both paths, the creation time and each disk's path, type and
 * status.
 */
using System;
using PELDEBEX.ServerCluster.Depot;

namespace PELDEBEX.ServerCluster.Example
{
    /// <summary>
    ///   Builds a depot from three disks and prints what the depot works out from them.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            var depot = new Depot.Depot { Label = "Files" };
            depot.AddDepotDisk(new DepotDisk { Type = DiskType.PrimaryDisk, DriveLetter = "D", Root = DepotRoot.FileDepotRoot, CreatedOn = new DateTime(2021, 3, 5, 9, 7, 3) });
            // Disk C is Removed, so the primary path passes it over, but its earlier CreatedOn
            // still makes it the depot's create time.
            depot.AddDepotDisk(new DepotDisk { Type = DiskType.PrimaryDisk, DriveLetter = "C", Root = DepotRoot.FileDepotRoot, CreatedOn = new DateTime(2020, 11, 2, 14, 30, 0), Status = DiskStatus.Removed });
            depot.AddDepotDisk(new DepotDisk { Type = DiskType.SecondaryDisk, DriveLetter = "E", Root = DepotRoot.FileDepotRoot, CreatedOn = new DateTime(2021, 3, 6, 10, 0, 0) });

            Console.WriteLine("Depot {0}", depot.Label);
            Console.WriteLine("Primary path: {0}", depot.PrimaryPath);
            Console.WriteLine("Secondary path: {0}", depot.SecondaryPath);
            // FormatISODateTime writes no leading zeros, so this prints 2020-11-2 14:30:0.
            Console.WriteLine("Created: {0}", DepotDisk.FormatISODateTime(depot.CreateTime));
            foreach (var disk in depot.DepotDisks)
            {
                Console.WriteLine("{0} {1} {2}", disk.DiskPath, disk.Type, disk.Status);
            }
        }
    }
}
