/*
 * Quote record that the quote factory's callback takes; bid and offer each carry a price and an
 * adjustment, and status, type and reason are plain int codes.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;

    public class QuoteDTO
    {
        public int QuoteId { get; set; }
        public int OrderId { get; set; }
        public int MarketId { get; set; }
        public decimal BidPrice { get; set; }
        public decimal BidAdjust { get; set; }
        public decimal OfferPrice { get; set; }
        public decimal OfferAdjust { get; set; }
        public decimal Quantity { get; set; }
        public int CurrencyId { get; set; }
        public int StatusId { get; set; }
        public int TypeId { get; set; }
        /// <summary>
        /// Both timestamps are non-nullable, so an unset one reads default(DateTime).
        /// </summary>
        public DateTime RequestDateTimeUTC { get; set; }
        public DateTime ApprovalDateTimeUTC { get; set; }
        public int BreathTimeSecs { get; set; }
        public bool IsOversize { get; set; }
        public int ReasonId { get; set; }
        public int TradingAccountId { get; set; }
    }
}
