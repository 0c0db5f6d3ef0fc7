/*
 * Names two kinds; the default value 0 is PrimaryDisk, and reordering members changes their
 * numbers.
 */
namespace PELDEBEX.ServerCluster.Depot;
public enum DiskType
{
    PrimaryDisk,
    SecondaryDisk
}
