// Stand-in for DevExpress XtraPrinting (no version is served): only the namespace, which the vacation query page
// imports and does not use; an empty namespace does not reach the assembly, so it holds one internal placeholder.
namespace DevExpress.XtraPrinting
{
    internal static class NamespacePlaceholder
    {
    }
}
