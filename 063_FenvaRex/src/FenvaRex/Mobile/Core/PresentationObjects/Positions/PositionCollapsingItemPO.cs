/*
 * Wraps the positions aggregate passed to its constructor as a presentation item, exposing it
 * unchanged through Aggregate and holding no other state.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions
{
    public class PositionCollapsingItemPO : POBase, IPositionCollapsingItemPO
    {
        public PositionCollapsingItemPO(IPositionsAggregatePO positionsAggregate)
        {
            Aggregate = positionsAggregate;
        }

        public IPositionsAggregatePO Aggregate { get; }
    }
}
