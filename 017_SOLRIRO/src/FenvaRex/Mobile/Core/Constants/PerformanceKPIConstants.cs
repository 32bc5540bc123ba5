/*
 * Prefix added to KPI event names, and the unit label for durations.
 */
namespace FenvaRex.Mobile.Core.Constants
{
    public static class PerformanceKPIConstants
    {
        public const string XamPrefix = "XAM";
        public const string MetricUnitMilliseconds = "millisecond";
    }
}
