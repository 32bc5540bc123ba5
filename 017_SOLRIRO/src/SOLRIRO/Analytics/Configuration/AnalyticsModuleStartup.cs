/*
 * Registers the KPI timing service in the DryIoc container as a singleton, so every resolver
 * shares its open and queued measurements.
 */
using DryIoc;
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using SOLRIRO.Analytics.PerformanceKPI;

namespace SOLRIRO.Analytics.Configuration
{
    [ExcludeFromCodeCoverage]
    public static class AnalyticsModuleStartup
    {
        public static void AddAnalyticsModule(this IContainer container)
        {
            container.Register<IPerformanceKPIService, PerformanceKPIService>(Reuse.Singleton);
        }
    }
}
