// Placeholder for the namespace DevExpress.XtraScheduler, which the vacation query page imports and does not use,
// until the scheduler stand-in defines it; an empty namespace does not reach the assembly.
namespace DevExpress.XtraScheduler
{
    internal static class NamespacePlaceholder
    {
    }
}
