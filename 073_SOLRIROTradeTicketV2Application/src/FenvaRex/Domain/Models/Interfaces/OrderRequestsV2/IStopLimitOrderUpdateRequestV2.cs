/*
 * Marker type for stop-limit amendment requests, with no members of its own.
 */
namespace FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

public interface IStopLimitOrderUpdateRequestV2 : IOrderRequestV2
{
}
