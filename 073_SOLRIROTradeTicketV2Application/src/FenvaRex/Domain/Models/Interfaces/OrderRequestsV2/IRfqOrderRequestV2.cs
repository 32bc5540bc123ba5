/*
 * Marker interface for request-for-quote orders; it adds nothing beyond the base request.
 */
namespace FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

public interface IRfqOrderRequestV2 : IOrderRequestV2
{
}
