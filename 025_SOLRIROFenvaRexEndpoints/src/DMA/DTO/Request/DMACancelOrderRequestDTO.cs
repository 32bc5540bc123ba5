/*
 * Names an order to cancel by its ClientOrderId within a trading account, and gives the cancel its
 * own CancelClientOrderId.
 */
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request {
    [DataContract]
    public class DMACancelOrderRequestDTO {
        [DataMember]
        public int TradingAccountId { get; set; }

        [DataMember]
        public string CancelClientOrderId { get; set; }

        [DataMember]
        public string ClientOrderId { get; set; }

        /// <summary>
        /// Nullable, so the request can leave the market unset.
        /// </summary>
        [DataMember]
        public int? MarketId { get; set; }
    }
}
