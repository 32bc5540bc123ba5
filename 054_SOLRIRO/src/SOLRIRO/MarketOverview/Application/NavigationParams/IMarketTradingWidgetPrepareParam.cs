/*
 * Input to PrepareTradingCentralWidgetUrlAction: the market, and the widget type to build an
 * address for.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;

namespace SOLRIRO.MarketOverview.Application.NavigationParams;

public interface IMarketTradingWidgetPrepareParam
{
    IMarket Market { get; }
    MarketTradingWidgetType TradingWidgetType { get; }
}
