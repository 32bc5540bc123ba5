/*
 * Holds one order's result: id, integer status and status reason, optional price, quantity,
 * if-done responses and associated orders. Status codes stay raw integers, not interpreted here.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiOrderResponseDTO
    {
        [DataMember] public int OrderId { get; set; }
        [DataMember] public int Status { get; set; }
        [DataMember] public int StatusReason { get; set; }
        [DataMember] public decimal? Price { get; set; }
        [DataMember] public decimal Quantity { get; set; }
        [DataMember] public ApiIfDoneResponseDTO[] IfDone { get; set; }
        [DataMember] public ApiAssociatedResponseDTO AssociatedOrders { get; set; }
    }
}
