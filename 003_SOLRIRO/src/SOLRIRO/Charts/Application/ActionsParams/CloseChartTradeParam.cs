/*
 * Immutable parameter object that identifies a trade to close by its integer id, together with the
 * navigate-back-on-success flag and the requesting source.
 */
using FenvaRex.Mobile.Core.Enums.Chart;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;

namespace SOLRIRO.Charts.Application.ActionsParams
{
    public class CloseChartTradeParam: ICloseChartTradeParam
    {
        /// <summary>
        /// Omitting the source yields Unknown; the id is not range-checked, so zero or negative
        /// values are kept as given.
        /// </summary>
        public CloseChartTradeParam(
            int tradeId,
            bool shouldNavigateBackOnSuccess,
            CloseChartOrderSource source = CloseChartOrderSource.Unknown)
        {
            TradeId = tradeId;
            ShouldNavigateBackOnSuccess = shouldNavigateBackOnSuccess;
            Source = source;
        }

        public int TradeId { get; }
        public bool ShouldNavigateBackOnSuccess { get; }
        public CloseChartOrderSource Source { get; }
    }
}
