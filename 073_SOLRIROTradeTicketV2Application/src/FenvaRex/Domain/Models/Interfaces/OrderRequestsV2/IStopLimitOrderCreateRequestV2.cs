/*
 * Marker type for stop-limit creation requests; its members come only from the base.
 */
namespace FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

public interface IStopLimitOrderCreateRequestV2 : IOrderRequestV2
{
}
