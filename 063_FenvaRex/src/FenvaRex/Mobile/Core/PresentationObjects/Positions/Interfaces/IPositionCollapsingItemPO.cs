/*
 * A list item that points back to its owning positions aggregate, exposed as that aggregate's
 * CollapsingItem.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface IPositionCollapsingItemPO : IPOBase
    {
        IPositionsAggregatePO Aggregate { get; }
    }
}
