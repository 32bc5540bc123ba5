/*
 * Groups the fields of a close-trade call for one market and trading account: side, quantity, bid
 * and offer prices, a list of ids and a reference.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request {
    [DataContract]
    public class DMACloseTradeRequestDTO {
        [DataMember]
        public int MarketId { get; set; }

        /// <summary>
        /// A plain string, unlike the Direction enum in DMAOrder, so any text is accepted here.
        /// </summary>
        [DataMember]
        public string Direction { get; set; }

        /// <summary>
        /// Nothing in this type limits the count; the list may be null or empty.
        /// </summary>
        [DataMember]
        public IList<int> Close { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public decimal BidPrice { get; set; }

        /// <summary>
        /// Nullable, so the audit id can be omitted.
        /// </summary>
        [DataMember]
        public int? AuditId { get; set; }

        [DataMember]
        public decimal OfferPrice { get; set; }

        [DataMember]
        public int TradingAccountId { get; set; }

        [DataMember]
        public string Reference { get; set; }

    }
}
