/*
 * Singleton configuration read once at construction: performance metrics are enabled only when the
 * FENVAREX_PERFORMANCE_METRICS environment variable parses as true, case-insensitively; an unset
 * or unparsable value gives false.
 */
using System;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Config
{
    [SingleInstanceIoCRegistration]
    public class ConfigService : IConfigService
    {
        public const string PerformanceMetricsVariable = "FENVAREX_PERFORMANCE_METRICS";

        public ConfigService()
        {
            PerformanceMetricsEnabled = bool.TryParse(Environment.GetEnvironmentVariable(PerformanceMetricsVariable), out var enabled) && enabled;
        }

        public bool PerformanceMetricsEnabled { get; }

        /// <summary>
        /// A new default settings object created with the service.
        /// </summary>
        public ConfigurationSettings FinaliziedConfigurationSettings { get; } = new ConfigurationSettings();
    }
}
