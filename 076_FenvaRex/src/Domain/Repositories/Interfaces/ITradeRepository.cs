/*
 * Trade operations: place and update with the original request types, each returning a trade
 * order, and three cancellable V2 calls returning a place-order response: plain trade, trade
 * against a quote, and Rfq order.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface ITradeRepository
{
    Task<ITradeOrder> PlaceTrade(ITradeRequest tradeRequest);
    Task<ITradeOrder> UpdateTrade(IUpdateTradeRequest tradeRequest);
    Task<IPlaceOrderResponse> PlaceTradeV2(ITradeRequestV2 request, CancellationToken cancellationToken = default);
    Task<IPlaceOrderResponse> TradeAgainstQuote(ITradeAgainstQuoteRequestV2 request, CancellationToken cancellationToken = default);
    Task<IPlaceOrderResponse> PlaceRfqOrderV2(IRfqOrderRequestV2 request, CancellationToken cancellationToken = default);
}
