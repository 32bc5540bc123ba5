/*
 * Places a trade against a quote: it builds a request from the transaction id, trigger price,
 * quote id and market, then sends it to the trade data service with the action's cancellation
 * token. There is no confirmation step, no timeout race and no replacement of a null result, so
 * the data service's response is returned as is and its exceptions are not caught here.
 */
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using FenvaRex.Domain.Factories.OrderRequestsV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Actions
{
    public class TradeAgainstQuoteV2Action : GuardedResultAction<ITradeAgainstQuoteV2ActionParams, IPlaceOrderV2Response>,
                                                ITradeAgainstQuoteV2Action
    {
        private readonly ITradeAgainstQuoteRequestV2Factory _tradeAgainstQuoteRequestV2Factory;
        private readonly ITradeDataService _tradeDataService;

        public TradeAgainstQuoteV2Action(ITradeAgainstQuoteRequestV2Factory tradeAgainstQuoteRequestV2,
                                         ITradeDataService tradeDataService)
        {
            _tradeAgainstQuoteRequestV2Factory = tradeAgainstQuoteRequestV2;
            _tradeDataService = tradeDataService;
        }

        /// <summary>
        /// The cancellation token is used only by the data service call; building the request does
        /// not check it.
        /// </summary>
        protected override async Task<IPlaceOrderV2Response> Execute(ITradeAgainstQuoteV2ActionParams parameter,
                                                                        CancellationToken cancellationToken = default)
        {
            var request = _tradeAgainstQuoteRequestV2Factory.Create(parameter.TransactionId,
                                                                    parameter.TriggerPrice,
                                                                    parameter.QuoteId,
                                                                    parameter.Market);

            return await _tradeDataService.TradeAgainstQuote(request, cancellationToken);
        }
    }
}
