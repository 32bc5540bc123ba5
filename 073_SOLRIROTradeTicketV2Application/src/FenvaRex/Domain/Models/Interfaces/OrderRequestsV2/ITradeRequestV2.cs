/*
 * Marker type for plain trade requests; all of its members are inherited.
 */
namespace FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

public interface ITradeRequestV2 : IOrderRequestV2
{
}
