/*
 * Information tab for a market. Its URL comes from the prepare-market-information-tab action, run
 * guarded with the market. It also exposes a table of JavaScript event handlers keyed by event
 * name. The only handler, updateMarketInfo, reads a JSON payload and passes its nullable
 * PriceTolerance to the market's UpdatePriceTolerance. The title comes from the localization
 * provider under the key Info.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SOLRIRO.MarketOverview.Application.Actions.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.MarketOverview.Application.Models;
using FenvaRex.Domain.Models.Interfaces;
using Newtonsoft.Json;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using _TaskFactory = SOLRIRO.Shared.Abstractions.Factories.TaskFactory;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Overview {
    public class MarketInformationTabPO : MarketDetailsWebViewPOBase, IMarketInformationTabPO {
        #region Members

        private readonly IPrepareMarketInformationTabAction _prepareMarketInformationTabAction;

        #endregion

        #region Properties

        /// <summary>
        /// Maps an event name to a handler that takes the raw payload string; it is filled once, in
        /// the constructor.
        /// </summary>
        public IDictionary<string, Action<string>> JavaScriptEventHandlers { get; } = new Dictionary<string, Action<string>>();
        #endregion

        #region Constructors
        
        public MarketInformationTabPO(
            IMarket market, 
            IPrepareMarketInformationTabAction prepareMarketInformationTabAction,
            _TaskFactory taskFactory
        ) 
            : base(
                market,
                taskFactory
            ) {
            // The null check runs before AttachDataContext ties the action to this object.
            _prepareMarketInformationTabAction = prepareMarketInformationTabAction
                .NotNull(nameof(prepareMarketInformationTabAction))
                .AttachDataContext(this);
            
            InitializeJavaScriptEventHandlers();

            Title = LocalizationProvider["Info"];
        }
        
        #endregion
        
        #region Methods

        protected override Task<string> PrepareUrl() => _prepareMarketInformationTabAction.ExecuteGuarded(Market);
        
        private void InitializeJavaScriptEventHandlers() {
            JavaScriptEventHandlers["updateMarketInfo"] = (payload) => UpdateMarketInfo(payload);
        }

        private void UpdateMarketInfo(string payloadJson) {
            // A payload such as {"PriceTolerance": 0.5} passes 0.5 to the market; if the field is
            // absent, null is passed.
            var payload = JsonConvert.DeserializeObject<UpdateMarketInfoJavaScriptEventPayload>(payloadJson);
            Market.UpdatePriceTolerance(payload.PriceTolerance);
        }
        
        #endregion
    }
}
