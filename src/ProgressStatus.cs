/*
 * Progress states; an unset ProgressStatus value equals Idle, its first member.
 */
namespace PELDEBEX.ServerCluster.Depot
{
    public enum ProgressStatus
    {
        Idle, Prepare, PrepareCopying, Copying, Cancelling, Canceled, Error
    }
}
