using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO
{
    [DataContract]
    public class TradeMarginDTO
    {
        /// <summary>
        /// Unique auto-generated key that identifies a specific sub-account (trading account) of the client.
        /// </summary>
        [DataMember]
        public int ClientAccountId { get; set; }

        /// <summary>
        /// <see cref="Enums.DirectionType"/>
        /// </summary>
        [DataMember]
        public int DirectionId { get; set; }

        /// <summary>
        /// Gets or sets the total trade margin requirement in currency of trading account.
        /// </summary>      
        /// <value>
        /// The total trade margin requirement in currency of trading account.
        /// </value>
        [DataMember]
        public decimal MarginRequirementConverted { get; set; }

        /// <summary>
        /// Currency unique Id.
        /// </summary>
        [DataMember]
        public int MarginRequirementConvertedCurrencyId { get; set; }

        /// <summary>
        /// Currency short code i.e. USD, EUR, GBP
        /// </summary>
        [DataMember]
        public string MarginRequirementConvertedCurrencyISOCode { get; set; }

        /// <summary>
        /// Unique auto-generated key that identifies a specific market.
        /// </summary>
        [DataMember]
        public int MarketId { get; set; }

        /// <summary>
        /// <see cref="Enums.MarketType"/>
        /// </summary>
        [DataMember]
        public int MarketTypeId { get; set; }

        /// <summary>
        /// Get or sets the multiplier
        /// </summary>
        /// <value>
        /// The multiplier.
        /// </value>
        [DataMember]
        public decimal Multiplier { get; set; }

        /// <summary>
        /// Unique auto-generated key that identifies a specific order.
        /// </summary>
        [DataMember]
        public int OrderId { get; set; }

        /// <summary>
        /// Gets or sets the total exposure in currency of trading account.
        /// </summary>  
        /// <value>
        /// The total exposure in currency of trading account.
        /// </value>
        [DataMember]
        public decimal OTEConverted { get; set; }

        /// <summary>
        /// Currency unique Id.
        /// </summary>
        [DataMember]
        public int OTEConvertedCurrencyId { get; set; }

        /// <summary>
        /// Currency short code i.e. USD, EUR, GBP.
        /// </summary>
        [DataMember]
        public string OTEConvertedCurrencyISOCode { get; set; }

        /// <summary>
        /// Get or sets the price that was used to calculate the margin. ie. the bid or ask price
        /// </summary>
        /// <value>
        /// The price calculated at.
        /// </value>
        [DataMember]
        public decimal PriceCalculatedAt { get; set; }

        /// <summary>
        /// Gets or sets the level at which the bet would have been executed.
        /// </summary>
        [DataMember]
        public decimal PriceTakenAt { get; set; }

        /// <summary>
        /// Gets or sets the size of the order.
        /// </summary>
        [DataMember]
        public decimal Quantity { get; set; }
    }
}
