/*
 * Pairs an existing order's id with an IOrderRequest holding its new values, so an update carries
 * both the target and the replacement.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class UpdateOrderRequest : IUpdateOrderRequest
    {
        public UpdateOrderRequest(int orderId, IOrderRequest orderRequest)
        {
            OrderId = orderId;
            OrderRequest = orderRequest;
        }

        public int OrderId { get; }

        public IOrderRequest OrderRequest { get; }

        /// <summary>
        /// These forwarding properties read OrderRequest on every access and copy nothing, so they
        /// always reflect the wrapped request; with a null OrderRequest, construction succeeds and
        /// the first such read throws NullReferenceException.
        /// </summary>
        public IMarket Market => OrderRequest.Market;

        public Direction Direction => OrderRequest.Direction;

        public decimal Quantity => OrderRequest.Quantity;

        public decimal? TriggerPrice => OrderRequest.TriggerPrice;

        public IStopRequest StopRequest => OrderRequest.StopRequest;

        public IStopRequest KnockoutRequest => OrderRequest.KnockoutRequest;
    }
}
