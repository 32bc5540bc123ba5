/*
 * Read-only pair of a market and a trading widget type, which the trading widget tab builds for
 * each call to its URL preparation action.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;

namespace SOLRIRO.MarketOverview.Application.NavigationParams {
    public class MarketTradingWidgetPrepareParam : IMarketTradingWidgetPrepareParam {
        public MarketTradingWidgetPrepareParam(
            IMarket market,
            MarketTradingWidgetType tradingWidgetType
        ) {
            Market = market;
            TradingWidgetType = tradingWidgetType;
        }

        public IMarket Market { get; }
        public MarketTradingWidgetType TradingWidgetType { get; }
    }
}
