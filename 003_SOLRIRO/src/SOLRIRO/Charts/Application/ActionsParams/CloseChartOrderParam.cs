/*
 * Immutable parameter object for closing a single chart order, holding the order and market
 * identifiers, a message for the close, whether to navigate back after success, and the requesting
 * source.
 */
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.Chart;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.Application.ActionsParams
{
    public class CloseChartOrderParam: ICloseChartOrderParam
    {
        /// <summary>
        /// Source defaults to Unknown when a caller omits it; no argument is validated or copied,
        /// each is stored exactly as passed.
        /// </summary>
        public CloseChartOrderParam(
            OrderId orderId,
            MarketId marketId,
            string closeOrderMessage,
            bool shouldNavigateBackOnSuccess,
            CloseChartOrderSource source = CloseChartOrderSource.Unknown)
        {
            OrderId = orderId;
            MarketId = marketId;
            CloseOrderMessage = closeOrderMessage;
            ShouldNavigateBackOnSuccess = shouldNavigateBackOnSuccess;
            Source = source;
        }

        public OrderId OrderId { get; }
        public MarketId MarketId { get; }
        public string CloseOrderMessage { get; }
        public bool ShouldNavigateBackOnSuccess { get; }
        public CloseChartOrderSource Source { get; }
    }
}
