/*
 * Builds transaction display settings for full-screen or simple charts. Unless a caller says
 * otherwise, take-profit and stop-loss are shown for positions but not for orders.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Chart.Interfaces
{
    public interface IChartTransactionsSettingsFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        IChartTransactionsSettings GetForFullScreenChart(bool showTakeProfitAndStopLossForPositions = true, bool showTakeProfitAndStopLossForOrders = false);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        IChartTransactionsSettings GetForSimpleChart(bool showTakeProfitAndStopLossForPositions = true, bool showTakeProfitAndStopLossForOrders = false);
    }
}
