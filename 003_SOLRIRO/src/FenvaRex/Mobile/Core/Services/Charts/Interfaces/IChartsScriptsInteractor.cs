using FenvaRex.Mobile.Core.PresentationObjects.Charts;

namespace FenvaRex.Mobile.Core.Services.Charts.Interfaces
{
    /// <summary>
    /// Interactions with SimpleChart and ExtendedChart
    /// </summary>
    public interface IChartsScriptsInteractor
    {
        /// <summary>
        /// Set interval in simple chart throw JavaScript
        /// </summary>
        void SetIntervalForSimpleChart(IntervalPO interval);
        /// <summary>
        /// Set interval in extended chart throw JavaScript
        /// </summary>
        void SetIntervalForExtendedChart(IntervalPO interval);
    }
}
