/*
 * Declares a guarded action taking an IMarketTradingWidgetPrepareParam and producing a string
 * result.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.MarketOverview.Application.NavigationParams;

namespace SOLRIRO.MarketOverview.Application.Actions.Interfaces;

public interface IPrepareTradingCentralWidgetUrlAction : IGuardedResultAction<IMarketTradingWidgetPrepareParam, string>
{
}
