/*
 * Builds on the section contract with an observable list of menu items and an IsEmpty flag.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces
{
    /// <summary>
    /// Represents menu section presentation object
    /// </summary>
    public interface IMenuSectionPO : ISectionPO
    {
        /// <summary>
        /// The element type is IMenuItemPOBase, so header, footer and plain items can share one
        /// list.
        /// </summary>
        ICiObservableCollection<IMenuItemPOBase> MenuItems { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsEmpty { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
