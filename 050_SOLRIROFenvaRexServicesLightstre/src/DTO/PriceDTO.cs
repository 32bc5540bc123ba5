namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Enums;

    /// <summary>
    /// Price tick for one market: bid, offer, price, change, high and low, plus delta, implied
    /// volatility and market state.
    /// </summary>
    public class PriceDTO
    {
        public int AuditId { get; set; }
        public decimal Bid { get; set; }
        public decimal Change { get; set; }
        /// <summary>
        /// An unset Direction reads Down (0), not Unknown (-1).
        /// </summary>
        public DirectionType Direction { get; set; }
        public decimal High { get; set; }
        public decimal Low { get; set; }
        public int MarketId { get; set; }
        public decimal Offer { get; set; }
        public decimal Price { get; set; }
        public DateTime TickDate { get; set; }
        public decimal Delta { get; set; }
        public decimal ImpliedVolatility { get; set; }
        /// <summary>
        /// An unset value reads Tradable, because Tradable is 0.
        /// </summary>
        public MktState MktState { get; set; }
    }
}
