/*
 * Provides the quick-trade variant of the base trade action. It differs from the silent close only
 * in the session type it hands to PlaceTradeAsync, while the base class holds the request factory
 * and data service that build and send the order.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.TradeTicketV2.Application.Actions.Base;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using SOLRIRO.TradeTicketV2.Contracts.Actions.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Actions
{
    public class PlaceQuickTradeV2Action : PlaceTradeV2ActionBase, IPlaceQuickTradeV2Action
    {
        public PlaceQuickTradeV2Action(ITradeRequestV2Factory tradeRequestV2Factory, ITradeDataService tradeDataService) 
            : base(tradeRequestV2Factory, tradeDataService)
        {
        }

        /// <summary>
        /// Tagging the request with QuickPlaceOrder rather than SilentClosePosition is the only
        /// choice this override makes.
        /// </summary>
        protected override Task<IPlaceOrderV2Response> Execute(IPlaceTradeV2ActionParams parameter, CancellationToken cancellationToken = default) =>
            PlaceTradeAsync(parameter, global::FenvaRex.Mobile.Core.Enums.TradeV2.OrderV2SessionType.QuickPlaceOrder);
    }
}
