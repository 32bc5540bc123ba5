/*
 * Marks the guarded data-context action for adding orders and positions to a chart. It is typed by
 * the chart view model and the chart transactions settings.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces
{
    public interface IAddOrdersAndPositionsOnChartAction : IGuardedDataContextAction<IMarketChartViewModelBase, IChartTransactionsSettings>
    {
    }
}
