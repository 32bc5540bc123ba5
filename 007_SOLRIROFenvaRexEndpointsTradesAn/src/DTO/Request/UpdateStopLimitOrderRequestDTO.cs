/*
 * Reuses every field of the new stop/limit order request for updates.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    [DataContract]
    public class UpdateStopLimitOrderRequestDTO : NewStopLimitOrderRequestDTO
    {
    }
}
