/*
 * Extends the new trade request with the order to update (0 if unset) and an optional close-by
 * order.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    [DataContract]
    public class UpdateTradeOrderRequestDTO : NewTradeOrderRequestDTO
    {
        [DataMember] public int OrderId { get; set; }
        [DataMember] public int? CloseByOrderId { get; set; }
    }
}
