using DryIoc;
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using SOLRIRO.Analytics.PerformanceKPI;

namespace SOLRIRO.Analytics.Configuration
{
    [ExcludeFromCodeCoverage]
    public static class AnalyticsModuleStartup
    {
        /// <summary>One KPI service for the app: a measurement started by one screen or action is ended by another, and the
        /// finished ones are collected until they are sent.</summary>
        public static void AddAnalyticsModule(this IContainer container)
        {
            container.Register<IPerformanceKPIService, PerformanceKPIService>(Reuse.Singleton);
        }
    }
}
