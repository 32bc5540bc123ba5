using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiTradeHistoryV2DTO
    {
        /// <summary>
        /// The market the fill is for.
        /// </summary>
        [DataMember]
        public int MarketId { get; set; }

        /// <summary>
        /// Market name.
        /// </summary>
        [DataMember]
        public string MarketName { get; set; }

        /// <summary>
        /// Time of the fetch.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(ApiTimestampToDateTimeConverter))]
        public DateTime? TradeDateTimeUtc { get; set; }

        /// <summary>
        /// Optional. The client-submitted unique identifier for this order.
        /// The RequestId is always a type UUID / GUID and should be kept unique per order.
        /// However if orders in an OCO are submitted with the same RequestId, then they will be linked together and cancelled if one of them is transacted.
        /// </summary>
        [DataMember]
        public Guid? RequestId { get; set; }

        /// <summary>
        /// The provided trading account id.
        /// </summary>
        [DataMember]
        public int ClientAccountId { get; set; }

        /// <summary>
        /// The unique identifier of the position the fill is associated with.
        /// </summary>
        [DataMember]
        public long PositionId { get; set; }

        /// <summary>
        /// The units that were filled.
        /// </summary>
        [DataMember]
        public decimal? FillQuantity { get; set; }

        /// <summary>
        /// The direction the position is in (buy/sell)
        /// </summary>
        [DataMember]
        public PositionDirection PositionDirectionId { get; set; }

        /// <summary>
        /// The ID of the currency in which all monetary values related to the fill are represented in.
        /// </summary>
        [DataMember]
        public int CurrencyId { get; set; }

        /// <summary>
        /// The price of the fill.
        /// </summary>
        [DataMember]
        public decimal? FillPrice { get; set; }

        /// <summary>
        /// Taxes fees for the position.
        /// </summary>
        [DataMember]
        public decimal? Tax { get; set; }

        /// <summary>
        /// The commission fees for this Position
        /// </summary>
        [DataMember]
        public decimal? Commission { get; set; }

        /// <summary>
        ///  The Type of operation that is performed on the position, using the following enum value convention:
        ///   1 = Open. An existing position is opened.
        ///   2 = Close. An existing position is closed. This could be a full or partial close.
        ///   4 = Flip. An existing open position is flipped to move in the opposite direction.
        ///   8 = Increase. An existing position is increased by the amount specified by the client.
        /// </summary>
        [DataMember]
        public FillPositionActionType FillActionType { get; set; }

        /// <summary>
        /// Positions that are closed (Fully or Partially) the sum of the realized ProfitLoss across the position. In currency that is set at Application level (EUR, USD, GBP ...). Not populate if the trade remains open or the broker have configured the system to not generate it
        /// </summary>
        [DataMember]
        public decimal? RealizedPnL { get; set; }
    }
}
