/*
 * Web-view tab for a trading widget of one market. The caller supplies the title and the widget
 * type. The URL comes from the prepare-trading-central-widget-URL action, run guarded with a
 * parameter object that pairs the market with that type. It registers no JavaScript handlers, and
 * it uses the title as given instead of looking it up in localization.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.MarketOverview.Application.Actions.Interfaces;
using SOLRIRO.MarketOverview.Application.NavigationParams;
using FenvaRex.Mobile.Core.Enums;
using _TaskFactory = SOLRIRO.Shared.Abstractions.Factories.TaskFactory;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Overview {
    public class TradingCentralWidgetPO : MarketDetailsWebViewPOBase {
        #region Members

        private readonly IPrepareTradingCentralWidgetUrlAction _prepareTradingCentralWidgetUrlAction;
        /// <summary>
        /// Fixed at construction; it selects which widget URL every later PrepareUrl call asks for.
        /// </summary>
        private readonly MarketTradingWidgetType _marketTradingWidgetType;

        #endregion

        #region Constructors
        public TradingCentralWidgetPO(
            IMarket market,
            string title,
            MarketTradingWidgetType tradingWidgetType,
            IPrepareTradingCentralWidgetUrlAction prepareTradingCentralWidgetUrlAction,
            _TaskFactory taskFactory
        )
            : base(
                market,
                taskFactory
            ) {
            _marketTradingWidgetType = tradingWidgetType;
            
            _prepareTradingCentralWidgetUrlAction = prepareTradingCentralWidgetUrlAction.NotNull(nameof(prepareTradingCentralWidgetUrlAction));
            
            Title = title;
        }

        /// <summary>
        /// Each call builds a new parameter object from Market and the stored widget type.
        /// </summary>
        protected override Task<string> PrepareUrl() => _prepareTradingCentralWidgetUrlAction.ExecuteGuarded(new MarketTradingWidgetPrepareParam(Market, _marketTradingWidgetType));

        #endregion
    }
}
