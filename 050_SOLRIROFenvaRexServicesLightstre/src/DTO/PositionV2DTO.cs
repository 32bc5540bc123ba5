/*
 * Position record that the positions-V2 factory's callback takes; quantity, prices, open date and
 * book cost are nullable, so an absent value stays null rather than 0.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

    public class PositionV2DTO
    {
        public int MarketId { get; set; }
        public string MarketName { get; set; }
        public OrderDirectionType DirectionId { get; set; }
        public decimal? Quantity { get; set; }
        public int CurrencyId { get; set; }
        public decimal? OriginalPrice { get; set; }
        public long PositionId { get; set; }
        public DateTime? DateOpenedUtc { get; set; }
        public int ClientAccountId { get; set; }
        public decimal? BookCost { get; set; }
    }
}
