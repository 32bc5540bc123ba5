/*
 * Contract exposing the performance metrics switch and the app's configuration settings.
 */
using FenvaRex.Mobile.Core.Services.Config;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IConfigService
    {
        bool PerformanceMetricsEnabled { get; }

        ConfigurationSettings FinaliziedConfigurationSettings { get; }
    }
}
