/*
 * Mutable record of one trade-history entry. It holds the order with its market, direction,
 * quantity and price, the realised profit or loss with its currency, commissions, tax, spread
 * cost, fill action and knockout level. Every property has a public setter and no logic, and most
 * numeric and time values are nullable, so absent data stays null instead of becoming zero.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Models
{
    public class TradeHistory : ITradeHistory
    {
        public IMarket Market { get; set; }

        public string MarketName { get; set; }

        public long OrderId { get; set; }

        public int? CurrencyId { get; set; }

        public Direction Direction { get; set; }

        public decimal OriginalQuantity { get; set; }

        public decimal? Price { get; set; }

        public decimal? RealisedPnl { get; set; }

        public string RealisedPnlCurrency { get; set; }

        public DateTime? ExecutedDateTimeUtc { get; set; }

        public DateTime? LastChangedDateTimeUtc { get; set; }

        public decimal? Commissions { get; set; }

        public decimal? Tax { get; set; }

        public decimal? SpreadCost { get; set; }

        public FillPositionActionType? FillActionType { get; set; }

        public decimal? KnockoutLevel { get; set; }

        public IFormattedDecimal KnockoutLevelFormatted { get; set; }
    }
}
