/*
 * Three compile-time string constants, one per depot kind; callers embed const values when
 * compiled.
 */
namespace PELDEBEX.ServerCluster.Depot
{
    public class DepotRoot
    {
        public const string FileDepotRoot = "PELDEBEXFileDepotRoot";
        public const string IndexDepotRoot = "PELDEBEXIndexDepotRoot";
        public const string PdfDepotRoot = "PELDEBEXPdfDepotRoot";
    }
}
