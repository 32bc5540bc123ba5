/*
 * Declares asynchronous data calls that place, update and cancel stop-limit orders. Each takes its
 * own request type, resolves to a place-order response, and accepts an optional cancellation token
 * that defaults to none.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Services.DataServices
{
    public interface IOrderDataService
    {
        Task<IPlaceOrderV2Response> PlaceStopLimitOrderV2(IStopLimitOrderCreateRequestV2 request,
            CancellationToken cancellationToken = default);

        Task<IPlaceOrderV2Response> UpdateStopLimitOrderV2(IStopLimitOrderUpdateRequestV2 request,
            CancellationToken cancellationToken = default);

        Task<IPlaceOrderV2Response> CancelStopLimitOrderV2(IStopLimitOrderCancelRequestV2 request,
            CancellationToken cancellationToken = default);
    }
}
