/*
 * Mutable record of one order change: market, direction, order type, quantities, trigger price,
 * execution policy, expiry, status, taxes and commission, fill level, values, a version and the
 * last-change time in UTC. OrderV2ChangeHandlingValidator reads only its MarketId to choose the
 * handling flow.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;
using ExecutionPolicyType = FenvaRex.Domain.Enums.ExecutionPolicyType;

namespace FenvaRex.Domain.ChangesNotifications;

public class OrderV2Change
{
    /// <summary>
    /// The only member the handling validator inspects; a null change is treated the same as one
    /// with no market.
    /// </summary>
    public MarketId MarketId { get; set; }
    public string MarketName { get; set; }
    public Direction OrderDirectionId { get; set; }
    public OrderV2Type OrderTypeId { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? TriggerPrice { get; set; }
    public ExecutionPolicyType ExecutionPolicyType { get; set; }
    public OrderExpiryType? OrderExpiryId { get; set; }
    public DateTime? ExpiryDateTimeUtc { get; set; }
    public long OrderId { get; set; }
    /// <summary>
    /// Bound by the alias to the domain enum.
    /// </summary>
    public OrderStatus StatusId { get; set; }
    public int CurrencyId { get; set; }
    public decimal? OriginalQuantity { get; set; }
    public int ClientAccountId { get; set; }
    public decimal? Tax { get; set; }
    public decimal? Commission { get; set; }
    public int OrderReasonId { get; set; }
    public decimal? FxConversionCharge { get; set; }
    public Guid? TransactionId { get; set; }
    public decimal? FillLevel { get; set; }
    public int Version { get; set; }
    public decimal? TotalValue { get; set; }
    public decimal? OrderValue { get; set; }
    public DateTime LastChangedDateTimeUtc { get; set; }
}
