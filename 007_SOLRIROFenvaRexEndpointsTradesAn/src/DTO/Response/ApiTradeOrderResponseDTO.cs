using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiTradeOrderResponseDTO
    {
        /// <summary>
        /// Optional description/meaning for the returned status code. (refer to Order Status Codes and Reasons topic for more details)
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// Numeric status code for the status. (refer to Order Status Codes and Reasons topic for more details)
        /// </summary>
        [DataMember]
        public int StatusReason { get; set; }

        /// <summary>
        /// The auto-generated identifier for the order created.
        /// </summary>
        [DataMember]
        public int OrderId { get; set; }

        /// <summary>
        /// An error message that details the reason for an order failing.
        /// </summary>
        [DataMember]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The order created.
        /// </summary>
        [DataMember]
        public List<ApiOrderResponseDTO> Orders { get; set; }

        /// <summary>
        /// The Quote Data associated with Order being processed
        /// </summary>
        [DataMember]
        public ApiQuoteResponseDTO Quote { get; set; }

        /// <summary>
        /// The list of actions that were processed as a result of Creating an Order successfully (i.e Order Placed, Executed, Partically Executed etc)
        /// </summary>
        [DataMember]
        public List<ApiOrderActionResponseDTO> Actions { get; set; }
    }
}
