/*
 * Immutable parameter object for closing one position aggregate from a chart, with a
 * navigate-back-on-success flag and the request source.
 */
using System;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters
{
    public class CloseChartPositionParam : ICloseChartPositionParam
    {
        private readonly IPositionsAggregate _positionsAggregate;
        private readonly bool _shouldNavigateBackOnSuccess;
        private readonly CloseChartOrderSource _source;

        /// <summary>
        /// The source defaults to Unknown when a caller leaves it out.
        /// </summary>
        public CloseChartPositionParam(IPositionsAggregate positionsAggregate, bool shouldNavigateBackOnSuccess, CloseChartOrderSource source = CloseChartOrderSource.Unknown)
        {
            // Fails fast on a null aggregate, so PositionsAggregate is never null once
            // construction succeeds.
            _positionsAggregate = positionsAggregate ?? throw new ArgumentNullException(nameof(positionsAggregate));
            _shouldNavigateBackOnSuccess = shouldNavigateBackOnSuccess;
            _source = source;
        }

        public IPositionsAggregate PositionsAggregate => _positionsAggregate;
        public bool ShouldNavigateBackOnSuccess => _shouldNavigateBackOnSuccess;
        public CloseChartOrderSource Source => _source;
    }
}
