/*
 * Immutable parameter object for closing one chart positions entry, with a flag for navigating
 * back after success and the requesting source.
 */
using FenvaRex.Mobile.Core.Enums.Chart;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;
using SOLRIRO.Charts.Contracts.Models;

namespace SOLRIRO.Charts.Application.ActionsParams
{
    public class CloseChartPositionParam : ICloseChartPositionParam
    {
        /// <summary>
        /// When the source argument is left out it is Unknown; the positions object is stored by
        /// reference without a null check.
        /// </summary>
        public CloseChartPositionParam(
            ChartPositions chartPositions,
            bool shouldNavigateBackOnSuccess,
            CloseChartOrderSource source = CloseChartOrderSource.Unknown)
        {
            ChartPositions = chartPositions;
            ShouldNavigateBackOnSuccess = shouldNavigateBackOnSuccess;
            Source = source;
        }

        public ChartPositions ChartPositions { get; }
        public bool ShouldNavigateBackOnSuccess { get; }
        public CloseChartOrderSource Source { get; }
    }
}
