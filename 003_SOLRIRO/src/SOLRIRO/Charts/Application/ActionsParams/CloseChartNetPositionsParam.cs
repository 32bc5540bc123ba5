/*
 * Immutable parameter object that carries the chart positions to close and the source that asked
 * for the close; the sequence reference is stored as given, without copying or null checks.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.Chart;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;
using SOLRIRO.Charts.Contracts.Models;

namespace SOLRIRO.Charts.Application.ActionsParams
{
    public class CloseChartNetPositionsParam : ICloseChartNetPositionsParam
    {
        public CloseChartNetPositionsParam(IEnumerable<ChartPositions> chartPositions, CloseChartOrderSource source)
        {
            ChartPositions = chartPositions;
            Source = source;
        }

        public IEnumerable<ChartPositions> ChartPositions { get; }
        public CloseChartOrderSource Source { get; }
    }
}
