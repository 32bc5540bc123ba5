/*
 * Mutable record of one position change: market, direction, quantity, currency, opening price and
 * date, account and book cost. OrderV2ChangeHandlingValidator uses its MarketId to pick the flow.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.ChangesNotifications;

public class PositionV2Change
{
    public MarketId MarketId { get; set; }
    public string MarketName { get; set; }
    public Direction DirectionId { get; set; }
    public decimal? Quantity { get; set; }
    public int CurrencyId { get; set; }
    public decimal? OriginalPrice { get; set; }
    public long PositionId { get; set; }
    public DateTime? DateOpenedUtc { get; set; }
    public int ClientAccountId { get; set; }
    public decimal? BookCost { get; set; }
}
