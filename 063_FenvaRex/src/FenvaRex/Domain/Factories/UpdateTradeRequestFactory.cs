/*
 * Wraps a trade request with an order id for updating; a null request gives null.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories
{
    public class UpdateTradeRequestFactory : IUpdateTradeRequestFactory
    {
        public IUpdateTradeRequest Create(ITradeRequest tradeRequest, int orderId)
        {
            return tradeRequest == null ? null : new UpdateTradeRequest(tradeRequest, orderId);
        }
    }
}
