using FenvaRex.Mobile.Core.Services.Config;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    /// <summary>The app's run-time configuration.</summary>
    public interface IConfigService
    {
        /// <summary>Whether performance metrics are collected and sent.</summary>
        bool PerformanceMetricsEnabled { get; }

        /// <summary>The settings the app runs with once its configuration is complete.</summary>
        ConfigurationSettings FinaliziedConfigurationSettings { get; }
    }
}
