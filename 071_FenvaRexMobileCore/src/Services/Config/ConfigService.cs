using System;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Config
{
    /// <summary>
    /// Configuration read from the environment: FENVAREX_PERFORMANCE_METRICS=true turns performance metrics on (off when unset).
    /// </summary>
    [SingleInstanceIoCRegistration]
    public class ConfigService : IConfigService
    {
        public const string PerformanceMetricsVariable = "FENVAREX_PERFORMANCE_METRICS";

        public ConfigService()
        {
            PerformanceMetricsEnabled = bool.TryParse(Environment.GetEnvironmentVariable(PerformanceMetricsVariable), out var enabled) && enabled;
        }

        public bool PerformanceMetricsEnabled { get; }

        public ConfigurationSettings FinaliziedConfigurationSettings { get; } = new ConfigurationSettings();
    }
}
