using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiOrderActionResponseDTO
    {
        /// <summary>
        /// Gets or sets the actioned order id.
        /// </summary>
        [DataMember]
        public int ActionedOrderId { set; private get; }

        /// <summary>
        /// Gets or sets the actioning order id.
        /// </summary>
        [DataMember]
        public int ActioningOrderId { set; private get; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        [DataMember]
        public decimal Quantity { set; private get; }

        /// <summary>
        /// Gets or sets the profit and loss.
        /// </summary>
        [DataMember]
        public decimal ProfitAndLoss { set; private get; }

        /// <summary>
        /// Gets or sets the profit and loss currency.
        /// </summary>
        [DataMember]
        public string ProfitAndLossCurrency { set; private get; }

        [DataMember]
        public int OrderActionTypeId { set; private get; }
    }
}
