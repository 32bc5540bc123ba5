/*
 * Trade fill record that the trades-V2 factory's callback takes, carrying market, position,
 * direction, fill values, tax and commission.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

    public class TradeV2DTO
    {
        public int MarketId { get; set; }
        public string MarketName { get; set; }
        public DateTime? TradeDateTimeUtc { get; set; }
        /// <summary>
        /// Nullable, so an update with no request id leaves this null.
        /// </summary>
        public Guid? RequestId { get; set; }
        public int ClientAccountId { get; set; }
        public long PositionId { get; set; }
        public decimal? FillQuantity { get; set; }
        public PositionDirection PositionDirectionId { get; set; }
        public int CurrencyId { get; set; }
        public decimal? FillPrice { get; set; }
        public decimal? Tax { get; set; }
        public decimal? Commission { get; set; }
        public FillPositionActionType FillActionType { get; set; }
    }
}
