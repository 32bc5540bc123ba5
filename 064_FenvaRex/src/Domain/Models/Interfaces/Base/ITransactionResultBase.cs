/*
 * Shared base of IOrder and IPosition: market-bound transaction data with settable direction
 * fields, an order id, a quantity, attached stop and limit orders, and a reference. The stop-loss
 * type and trailing points are resolved against a caller-supplied default stop type, which may be
 * null.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Models.Interfaces.Base   
{
    public interface ITransactionResultBase : IMarketHolder
    {
        Direction UnderlyingDirection { get; set; }

        Direction Direction { get; set; }

        OrderV2Type Type { get; }
        
        DateTime CreatedAt { get; }
        
        long OrderId { get; }

        IFormattedDecimal Quantity { get; }
        
        IOrder StopOrder { get; }
        
        IOrder LimitOrder { get; }

        string OrderReference { get; }

        StopLossType GetStopLossType(StopLossType? defaultStopType);

        decimal? GetPrice();

        decimal? GetTrailingPoints(StopLossType? defaultStopType);
    }
}
