/*
 * Mutable holder for a cash equity order's market name and side, plus an optional quantity and
 * trigger price.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.Services.TradeV2
{
    public class CashEquityOrderUpdateSession
    {
        public string MarketName { get; set; }

        public Direction Direction { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? TriggerPrice { get; set; }
    }
}
