/*
 * Pairs an order of any type with an IMarket and an optional stop-limit order DTO. Knockout stays
 * null unless it is passed, and all three values are fixed at construction.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace FenvaRex.Domain.Adapter.Outputs
{
    public class OrderWithMarket<T>
    {
        public OrderWithMarket(T order, IMarket market, ApiStopLimitOrderDTO knockout = null)
        {
            Order = order;
            Market = market;
            Knockout = knockout;
        }

        public T Order { get; }

        public IMarket Market { get; }

        public ApiStopLimitOrderDTO Knockout { get; }
    }
}
