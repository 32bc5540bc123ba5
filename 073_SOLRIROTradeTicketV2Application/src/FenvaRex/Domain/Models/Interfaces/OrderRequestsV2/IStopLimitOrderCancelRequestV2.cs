/*
 * Marker interface for stop-limit cancellation requests, adding no members to the base.
 */
namespace FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

public interface IStopLimitOrderCancelRequestV2 : IOrderRequestV2
{
}
