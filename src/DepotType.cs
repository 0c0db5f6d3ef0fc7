/*
 * Three depot kinds; an unset DepotType equals File, value zero.
 */
using System;

namespace PELDEBEX.ServerCluster.Depot
{
    public enum DepotType
    {
        File, Index, Pdf
    }
}
