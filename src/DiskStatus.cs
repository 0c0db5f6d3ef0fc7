/*
 * Names five states numbered 0 to 4 in order, so an unset value reads as Warning.
 */
namespace PELDEBEX.ServerCluster.Depot;
public enum DiskStatus
{
    Warning,
    Full,
    Available,
    Removed,
    Error
}
