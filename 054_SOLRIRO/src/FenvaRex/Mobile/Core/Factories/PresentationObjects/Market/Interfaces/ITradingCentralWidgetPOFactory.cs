/*
 * Contract for building a market web-view presentation object that shows one widget type under a
 * given title. TradingCentralWidgetPOFactory implements it.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using System.Runtime.CompilerServices;
using SOLRIRO.MarketOverview.Application.Actions.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.PresentationObjects.Market.Interfaces;

public interface ITradingCentralWidgetPOFactory
{
    IMarketDetailsWebViewPO Create(IMarket market, string title, MarketTradingWidgetType tradingWidgetType);
}
