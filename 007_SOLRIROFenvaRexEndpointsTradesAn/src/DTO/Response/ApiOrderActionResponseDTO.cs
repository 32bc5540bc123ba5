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
        public int ActionedOrderId { get; set; }

        /// <summary>
        /// Gets or sets the actioning order id.
        /// </summary>
        [DataMember]
        public int ActioningOrderId { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        [DataMember]
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the profit and loss.
        /// </summary>
        [DataMember]
        public decimal ProfitAndLoss { get; set; }

        /// <summary>
        /// Gets or sets the profit and loss currency.
        /// </summary>
        [DataMember]
        public string ProfitAndLossCurrency { get; set; }

        [DataMember]
        public int OrderActionTypeId { get; set; }
    }
}
