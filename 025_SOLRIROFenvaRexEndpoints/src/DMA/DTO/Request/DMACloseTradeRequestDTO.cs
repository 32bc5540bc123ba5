using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request {
    [DataContract]
    public class DMACloseTradeRequestDTO {
        [DataMember]
        public int MarketId { set; private get; }

        [DataMember]
        public string Direction { set; private get; }

        [DataMember]
        public IList<int> Close { set; private get; }

        [DataMember]
        public decimal Quantity { set; private get; }

        [DataMember]
        public decimal BidPrice { set; private get; }

        [DataMember]
        public int? AuditId { set; private get; }

        [DataMember]
        public decimal OfferPrice { set; private get; }

        [DataMember]
        public int TradingAccountId { set; private get; }

        [DataMember]
        public string Reference { set; private get; }

    }
}
