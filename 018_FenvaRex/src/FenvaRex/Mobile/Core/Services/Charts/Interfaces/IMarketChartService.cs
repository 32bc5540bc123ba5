/*
 * Declares chart operations for markets: fetching settings as a string asynchronously by market
 * id, refreshing the simple, extended or size-selected charts, and cancelling the extended chart's
 * last request.
 */
namespace FenvaRex.Mobile.Core.Services.Charts.Interfaces
{
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using FenvaRex.Domain.Models.Interfaces;
    using FenvaRex.Mobile.Core.Enums.Chart;

    public interface IMarketChartService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<string> GetChartSettings(int marketId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RefreshSimpleChart(IMarket market = null);

        /// <summary>
        /// Both parameters are optional, with market defaulting to null and delay to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RefreshExtendedChart(IMarket market = null, int delay = 0);

        /// <summary>
        /// The size is nullable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RefreshCharts(ChartSize? size);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CancelExtendedChartLastRequest();
    }
}
