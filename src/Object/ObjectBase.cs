using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    ///   Base class of the stored cluster objects, such as Depot and DiskDrive.
    /// </summary>
    [Serializable]
    public class ObjectBase
    {
    }
}
