/*
 * Plain property bag for a simulated V2 order: direction, status, reason id, transaction id and
 * nullable amounts for commission, tax, values and FX conversion.
 */
using System;
using FenvaRex.Domain.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Domain.ChangesNotifications;

public class OrderSimulatedV2Change
{
    public Direction OrderDirectionId { get; set; }
    public decimal? Commission { get; set; }
    public decimal? Tax { get; set; }
    public int OrderReasonId { get; set; }
    public OrderStatus StatusId { get; set; }
    public Guid? TransactionId { get; set; }
    public decimal? TotalValue { get; set; }
    public decimal? OrderValue { get; set; }
    public decimal? FxConversion { get; set; }
}
