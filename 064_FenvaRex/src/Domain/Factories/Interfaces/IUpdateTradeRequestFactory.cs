/*
 * Declares turning an existing trade request plus an order id into an update request.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IUpdateTradeRequestFactory
    {
        IUpdateTradeRequest Create(ITradeRequest tradeRequest, int orderId);
    }
}
