/*
 * Declares asynchronous trade calls: PlaceTradeV2 sends a trade request and TradeAgainstQuote
 * sends a trade-against-quote request. Both resolve to a place-order response and accept an
 * optional cancellation token.
 */
#region

using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Domain.Models.OrderRequestsV2;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.Services.DataServices
{
    public interface ITradeDataService
    {
        /// <summary>
        /// When omitted, the session type is the enum's default value.
        /// </summary>
        Task<IPlaceOrderV2Response> PlaceTradeV2(ITradeRequestV2 tradeRequestV2,
            OrderV2SessionType orderV2SessionType = default,
            CancellationToken cancellationToken = default);

        Task<IPlaceOrderV2Response> TradeAgainstQuote(ITradeAgainstQuoteRequestV2 tradeRequestV2,
            CancellationToken cancellationToken = default);
    }
}
