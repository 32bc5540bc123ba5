/*
 * Unlike the other closing actions, it uses a plain bool result, with a market chart view model
 * and an ICloseChartTradeParam.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Closing.Interfaces
{
    public interface ICloseChartTradeAction : IGuardedDataContextResultAction<IMarketChartViewModelBase, ICloseChartTradeParam, bool>
    {
    }
}
