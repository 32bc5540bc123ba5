using Refit;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders
{
    public interface IPlaceTradesAndOrdersEndpoint
    {
        /// <summary>
        /// Places an order to buy or sell a financial instrument at a specified price. The order can specify the condition to stop the order at a specified price.
        /// </summary>
        [Post("/tradingapi/v2/order")]
        Task<ApiPlaceOrderResponseDTO> PlaceOrder([Body] OrderV2RequestDTO orderV2Request, CancellationToken ct = default);

        /// <summary>
        /// Places a new trade to buy or sell a financial instrument at a specified quantity. 
        /// </summary>
        [Post("/tradingapi/order/newtradeorder")]
        Task<ApiTradeOrderResponseDTO> PlaceTrade([Body(BodySerializationMethod.UrlEncoded)] NewTradeOrderRequestDTO newTrade, CancellationToken ct = default);
        /// <summary>
        /// Places a new stop limit order to buy or sell a financial instrument at a specified quantity and price. 
        /// </summary>
        [Post("/tradingapi/order/newstoplimitorder")]
        Task<ApiTradeOrderResponseDTO> PlaceOrder([Body(BodySerializationMethod.UrlEncoded)] NewStopLimitOrderRequestDTO newOrder, CancellationToken ct = default);
    }
}
