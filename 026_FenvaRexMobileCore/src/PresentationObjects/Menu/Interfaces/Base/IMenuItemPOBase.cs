/*
 * Contract for a menu entry presentation object that adds read-only display text to its base
 * presentation and text-source contracts.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base
{
    public interface IMenuItemPOBase : IPOBase, ITextSourceHolder
    {
        string Text { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
