/*
 * Contract for a collapsible positions list item that exposes a positions aggregate, on top of the
 * base presentation and text-source contracts.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface IPositionCollapsingItemPO : IPOBase, ITextSourceHolder
    {
        IPositionsAggregatePO Aggregate { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
