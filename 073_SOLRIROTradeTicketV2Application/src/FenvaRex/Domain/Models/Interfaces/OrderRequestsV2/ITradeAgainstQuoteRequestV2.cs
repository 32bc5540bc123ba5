/*
 * Marker type for trades against a quote; it declares no extra members.
 */
namespace FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;

public interface ITradeAgainstQuoteRequestV2 : IOrderRequestV2
{
}
