/*
 * Describes a request to close one order in a market: its order and market ids, a close message,
 * whether to navigate back on success, and the request's source.
 */
using SOLRIRO.Shared.Abstractions.Values;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.Chart;

namespace SOLRIRO.Charts.Application.ActionsParams.Interfaces
{
    public interface ICloseChartOrderParam
    {
        OrderId OrderId { get; }
        MarketId MarketId { get; }
        string CloseOrderMessage { get; }
        bool ShouldNavigateBackOnSuccess { get; }
        CloseChartOrderSource Source { get; }
    }

}
