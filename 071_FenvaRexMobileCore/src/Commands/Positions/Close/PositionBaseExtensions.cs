using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    /// <summary>The positions a close command is given: one position, or those of an aggregate.</summary>
    public static class PositionBaseExtensions
    {
        public static IList<IPosition> GetPositions(this IPositionBase positionBase) => positionBase switch
        {
            IPosition position => new List<IPosition> { position },
            IPositionsAggregate aggregate => aggregate.Positions,
            _ => new List<IPosition>(),
        };
    }
}
