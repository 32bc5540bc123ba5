/*
 * Extension methods that build a new order through a factory from an existing order's properties.
 * Copy for IOrder also rebuilds any attached stop and limit orders by calling itself on them, so
 * nested orders are rebuilt level by level. CopyV2 goes through CreateV2 with fewer, named values
 * and no attached orders. The IDMAOrder overload uses the DMA order factory and its own field set.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class OrderExtension
    {
        public static IOrder Copy(this IOrder order, IOrderFactory orderFactory)
        {
            // A null stop or limit order stays null; otherwise each is rebuilt through this same
            // method before the parent is created.
            var stopOrder = order.StopOrder is not null ? order.StopOrder.Copy(orderFactory) : null;
            var limitOrder = order.LimitOrder is not null ? order.LimitOrder.Copy(orderFactory) : null;
            // The arguments are positional until the end, so their order must match the factory's
            // Create signature.
            return orderFactory.Create(order.Market,
                                       order.OrderStatus,
                                       order.Type,
                                       order.OrderId,
                                       order.Quantity,
                                       order.TriggerPrice,
                                       order.UnderlyingTriggerPrice,
                                       order.Direction,
                                       order.IsAssociated,
                                       order.IsGuaranteed,
                                       order.CreatedAt,
                                       order.TrailingDistance,
                                       order.Applicability,
                                       order.ExpiryDateTimeUtc,
                                       order.PositionMethod,
                                       stopOrder,
                                       limitOrder,
                                       order.OrderReference,
                                       order.TransactionId);
        }


        public static IOrder CopyV2(this IOrder order, IOrderFactory orderFactory)
        {
            // Named arguments let CreateV2 take only the values listed. TransactionId is passed as
            // its .Value here, whereas Copy passes TransactionId itself.
            return orderFactory.CreateV2(order.Market,
                                         order.OrderStatus,
                                         order.Type,
                                         order.OrderId,
                                         order.Quantity,
                                         order.TriggerPrice,
                                         order.UnderlyingTriggerPrice,
                                         order.Direction,
                                         expiryDateTimeUtc: order.ExpiryDateTimeUtc,
                                         orderApplicability: order.Applicability,
                                         originalQuantity: order.OriginalQuantity,
                                         transactionId: order.TransactionId.Value);
        }
        public static IOrder Copy(this IDMAOrder order, IDMAOrderFactory dmaOrderFactory)
        {
            // Returns the DMA order typed as IOrder. ClientOrderId, TradingAccountId, ExecType and
            // InternalOrderId are carried over in the positional order the DMA factory's Create
            // expects.
            return dmaOrderFactory.Create(order.Market,
                order.Type,
                order.ClientOrderId,
                order.TradingAccountId,
                order.Quantity,
                order.TriggerPrice,
                order.UnderlyingTriggerPrice,
                order.Direction,
                order.CreatedAt,
                order.Applicability,
                order.ExpiryDateTimeUtc,
                order.ExpireTimeMs,
                order.PositionMethod,
                order.DMAOrderStatus,
                order.ExecType,
                order.InternalOrderId);
        }
    }
}
