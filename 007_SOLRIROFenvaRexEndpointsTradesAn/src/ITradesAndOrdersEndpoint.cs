/*
 * Declares a Refit client interface for listing, fetching, placing, updating and cancelling
 * orders, and for reading positions and trade and order history. Refit builds each HTTP call from
 * the attributes: a [Body] parameter becomes the request body, route placeholders are filled by
 * matching parameters, and other simple parameters go into the query string. For example,
 * GetOrder(7, 42) requests /tradingapi/v2/order/7?clientAccountId=42. The CancellationToken is
 * passed to the request rather than sent. The Timeout attribute applies to the whole interface.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using SOLRIRO.FenvaRex.Common.Attributes;
using TimeoutAttribute = SOLRIRO.FenvaRex.Common.Attributes.TimeoutAttribute;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

// ReSharper disable once CheckNamespace
namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders
{
    [Timeout(30 * 1000)] // 30 seconds
    public interface ITradesAndOrdersEndpoint
    {
        [Post("/tradingapi/order/activeorders")]
        Task<ListActiveOrdersResponseDTO> ListActiveOrders(
            [Body] ListActiveOrdersRequestDTO listActiveOrdersRequestDTO, CancellationToken ct = default);

        /// <summary>
        ///     Lists open positions of a client account.
        /// </summary>
        [Get("/tradingapi/v2/fix/orders/openPositions")]
        Task<ListOpenPositionsResponseDTO> ListOpenPositions(int clientAccountId, CancellationToken ct = default);

        /// <summary>
        ///     Gets a single order by its id.
        /// </summary>
        [Get("/tradingapi/v2/order/{orderId}")]
        Task<GetOrderResponseDTO> GetOrder(int orderId, int clientAccountId, CancellationToken ct = default);

        /// <summary>
        ///     PlaceOrder Orders v2 ReST-ful call
        /// </summary>
        [Post("/tradingapi/v2/order")]
        Task<ApiPlaceOrderResponseDTO> PlaceOrder(OrderV2RequestDTO orderV2Request, CancellationToken ct = default);

        /// <summary>
        ///     Orders v2 ReST-ful call
        /// </summary>
        [Get("/tradingapi/v2/orders")]
        Task<List<ApiOrderV2DTO>> GetOrdersV2(int clientAccountId, CancellationToken ct = default);

        /// <summary>
        ///     Positions v2 ReST-ful call
        /// </summary>
        [Get("/v2/positions")]
        Task<List<ApiPositionV2DTO>> GetPositionsV2(GetPositionsV2RequestDTO getPositionsV2RequestDTO,
            CancellationToken ct = default);

        /// <summary>
        /// maxResults is always sent in the query and is 50 when the caller omits it.
        /// </summary>
        [Get("/tradingapi/order/tradehistory")]
        Task<ListTradeHistoryResponseDTO> ListTradeHistory(int tradingAccountId, int maxResults = 50,
            CancellationToken ct = default);

        /// <summary>
        /// On a GET, Refit expands a complex object into query parameters built from its non-null
        /// public properties; it does not send the object as a body.
        /// </summary>
        [Get("/v2/tradehistory")]
        Task<List<ApiTradeHistoryV2DTO>> GetTradeHistoryV2(GetTradeHistoryV2RequestDTO getTradeHistoryV2RequestDTO,
            CancellationToken ct = default);

        /// <summary>
        /// Same query shape as ListTradeHistory: tradingAccountId plus maxResults, which is 50
        /// unless given.
        /// </summary>
        [Get("/tradingapi/order/stoplimitorderhistory")]
        Task<ListStopLimitOrdersHistoryResponseDTO> ListStopLimitOrdersHistory(int tradingAccountId, int maxResults = 50,
            CancellationToken ct = default);

        [Get("/v2/orderhistory")]
        Task<List<ApiOrderHistoryV2DTO>> GetOrderHistoryV2(GetOrderHistoryV2RequestDTO getOrderHistoryV2RequestDTO,
            CancellationToken ct = default);

        [Post("/tradingapi/order/newtradeorder")]
        Task<ApiTradeOrderResponseDTO> PlaceTrade([Body] NewTradeOrderRequestDTO newTrade,
            CancellationToken ct = default);

        /// <summary>
        /// The request carries every new-trade field plus the id of the order to update.
        /// </summary>
        [Post("/tradingapi/order/updatetradeorder")]
        Task<ApiTradeOrderResponseDTO> UpdateTrade([Body] UpdateTradeOrderRequestDTO updateTrade,
            CancellationToken ct = default);

        /// <summary>
        /// The argument's type decides whether a call goes to this stop/limit overload of
        /// PlaceOrder or to the v2 one.
        /// </summary>
        [Post("/tradingapi/order/newstoplimitorder")]
        Task<ApiTradeOrderResponseDTO> PlaceOrder([Body] NewStopLimitOrderRequestDTO newOrder,
            CancellationToken ct = default);

        /// <summary>
        /// The derived request adds no fields, so an update sends the same body shape as placing a
        /// stop/limit order.
        /// </summary>
        [Post("/tradingapi/order/updatestoplimitorder")]
        Task<ApiTradeOrderResponseDTO> UpdateOrder([Body] UpdateStopLimitOrderRequestDTO updateOrder,
            CancellationToken ct = default);

        [Post("/tradingapi/order/cancel")]
        Task<ApiTradeOrderResponseDTO> CancelOrder([Body] CancelOrderRequestDTO cancelOrder,
            CancellationToken ct = default);
    }
}
