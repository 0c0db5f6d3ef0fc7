/*
 * Names five states numbered 0 to 4 in declaration order, so an unset value reads as Active.
 */
namespace PELDEBEX.ServerCluster.Depot;
public enum DepotStatus
{
    Active,
    Full,
    Ready,
    Removed,
    Error
}
