/*
 * Immutable parameter object that identifies the trade to close by integer id, with a
 * navigate-back flag and the request source.
 */
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters
{
    public class CloseChartTradeParam : ICloseChartTradeParam
    {
        private readonly int _tradeId;
        private readonly bool _shouldNavigateBackOnSuccess;
        private readonly CloseChartOrderSource _source;

        /// <summary>
        /// The id is not range-checked, so zero or negative ids are accepted; the source defaults
        /// to Unknown.
        /// </summary>
        public CloseChartTradeParam(int tradeId, bool shouldNavigateBackOnSuccess, CloseChartOrderSource source = CloseChartOrderSource.Unknown)
        {
            _tradeId = tradeId;
            _shouldNavigateBackOnSuccess = shouldNavigateBackOnSuccess;
            _source = source;
        }

        public int TradeId => _tradeId;
        public bool ShouldNavigateBackOnSuccess => _shouldNavigateBackOnSuccess;
        public CloseChartOrderSource Source => _source;
    }
}
