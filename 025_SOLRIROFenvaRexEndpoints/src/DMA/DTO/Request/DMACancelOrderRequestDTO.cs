using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request {
    [DataContract]
    public class DMACancelOrderRequestDTO {
        [DataMember]
        public int TradingAccountId { set; private get; }

        [DataMember]
        public string CancelClientOrderId { set; private get; }

        [DataMember]
        public string ClientOrderId { set; private get; }

        [DataMember]
        public int? MarketId { set; private get; }
    }
}
