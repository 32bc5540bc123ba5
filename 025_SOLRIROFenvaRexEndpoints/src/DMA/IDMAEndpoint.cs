/*
 * Declares a Refit HTTP client for direct-market-access orders: placing, fetching, listing and
 * cancelling orders under /dma, plus closing a trade through /order/newtradeorder. Refit generates
 * the implementation from the route attributes; POST methods send their DTO as the request body,
 * and GET parameters become query string values.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace SOLRIRO.FenvaRex.Endpoints.DMA
{
    public interface IDMAEndpoint
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Post("/dma/neworder")]
        Task<DMAOrderResponseDTO> NewOrder(
            DMAOrderRequestDTO orderRequest,
            CancellationToken ct = default);

        /// <summary>
        /// marketId defaults to null, and Refit leaves null query parameters out, so the request
        /// then carries only tradingAccountId and clientOrderId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Get("/dma/getorder")]
        Task<DMAOrderResponseDTO> GetOrder(
            int tradingAccountId,
            string clientOrderId,
            int? marketId = null,
            CancellationToken ct = default);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Get("/dma/getactiveorders")]
        Task<DMAOrdersResponseDTO> GetActiveOrders(
            int tradingAccountId,
            CancellationToken ct = default);

        /// <summary>
        /// from is a long that Refit sends as a query value alongside tradingAccountId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Get("/dma/gethistoricalorders")]
        Task<DMAOrdersResponseDTO> GetHistoricalOrders(
            int tradingAccountId,
            long from,
            CancellationToken ct = default);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Post("/dma/cancelorder")]
        Task<DMACancelledOrderResponseDTO> CancelOrder(
            DMACancelOrderRequestDTO cancelOrderRequest,
            CancellationToken ct = default);

        /// <summary>
        /// Closing a trade uses the /order route rather than /dma and returns the trades-and-orders
        /// response DTO.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Post("/order/newtradeorder")]
        Task<ApiTradeOrderResponseDTO> CloseTrade(
            DMACloseTradeRequestDTO closeTradeRequestRequest,
            CancellationToken ct = default);
    }
}
