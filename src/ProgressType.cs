/*
 * Operation kinds; an unset ProgressType equals Restore, its first member, not Unknow.
 */
namespace PELDEBEX.ServerCluster.Depot
{
    public enum ProgressType
    {
        Restore, Backup, Unknow
    }
}
