/*
 * Creates Trading Central widget presentation objects for markets. The factory keeps the
 * URL-preparing action and task factory it is given. It hands both, together with the market,
 * title and widget type, to each new TradingCentralWidgetPO, so every object it creates shares the
 * same action and task factory instances.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Overview;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using System.Runtime.CompilerServices;
using SOLRIRO.MarketOverview.Application.Actions.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using TaskFactory = SOLRIRO.Shared.Abstractions.Factories.TaskFactory;

namespace SOLRIRO.MarketOverview.Application.Factories.Overview;

public class TradingCentralWidgetPOFactory : ITradingCentralWidgetPOFactory
{
    private readonly IPrepareTradingCentralWidgetUrlAction _prepareTradingCentralWidgetUrlAction;
    private readonly TaskFactory _taskFactory;

    public TradingCentralWidgetPOFactory(
        IPrepareTradingCentralWidgetUrlAction prepareTradingCentralWidgetUrlAction,
        TaskFactory taskFactory)
    {
        _prepareTradingCentralWidgetUrlAction = prepareTradingCentralWidgetUrlAction;
        _taskFactory = taskFactory;
    }

    public IMarketDetailsWebViewPO Create(
        IMarket market,
        string title,
        MarketTradingWidgetType tradingWidgetType)
    {
        return new TradingCentralWidgetPO(
            market,
            title,
            tradingWidgetType,
            _prepareTradingCentralWidgetUrlAction,
            _taskFactory);
    }
}
