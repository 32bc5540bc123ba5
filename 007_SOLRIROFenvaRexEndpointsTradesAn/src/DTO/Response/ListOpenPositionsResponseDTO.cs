using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ListOpenPositionsResponseDTO
    {
        /// <summary>
        /// Array of open position available for this trading account.
        /// </summary>
        [DataMember]
        public IList<ApiOpenPositionDTO> OpenPositions { get; set; }
    }
}
