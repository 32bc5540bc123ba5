namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    /// <summary>The app's run-time configuration.</summary>
    public interface IConfigService
    {
        /// <summary>Whether performance metrics are collected and sent.</summary>
        bool PerformanceMetricsEnabled { get; }
    }
}
