using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiTradeOrderDTO: ApiOrderDTO
    {
        /// <summary>
        /// The date and time the order was created.
        /// </summary>
        [DataMember]
        public DateTime CreatedDateTimeUTC { get; set; }

        /// <summary>
        /// Trade order's managed trades.
        /// </summary>
        [DataMember]
        public ApiManagedTradeDTO[] ManagedTrades { get; set; }

        /// <summary>
        /// Trade order's trades.
        /// </summary>
        [DataMember]
        public ApiAssociatedDTO AssociatedOrders { get; set; }

        /// <summary>
        /// Spread cost associated with the trade order
        /// </summary>
        [DataMember]
        public decimal? SpreadCost { get; set; }

        /// <summary>
        /// Commission associated with the trade order
        /// </summary>
        [DataMember]
        public decimal? Commission { get; set; }
    }
}
