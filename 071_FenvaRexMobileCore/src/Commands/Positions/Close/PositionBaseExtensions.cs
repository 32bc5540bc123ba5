/*
 * Turns a single position or a positions aggregate into a flat list of positions, and builds the
 * close screen's parameter from that list.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.NavigationParams;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    public static class PositionBaseExtensions
    {
        /// <summary>
        /// A lone position becomes a one-item list and an aggregate gives its Positions. Anything
        /// else, including a null receiver (null matches no type pattern), yields a new empty list.
        /// </summary>
        public static IList<IPosition> GetPositions(this IPositionBase positionBase) => positionBase switch
        {
            IPosition position => new List<IPosition> { position },
            IPositionsAggregate aggregate => aggregate.Positions,
            _ => new List<IPosition>(),
        };

        // The close screen's parameter for these positions; null when there are none.
        public static ClosePositionsPrepareParams ToClosePositionsPrepareParams(this IPositionBase positionBase) =>
            positionBase?.GetPositions() is { Count: > 0 } positions
                ? new ClosePositionsPrepareParams(positions.GetIds().ToList(), positions.First().Market)
                : null;
    }
}
