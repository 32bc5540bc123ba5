/*
 * Extends the base menu-item contract with a single async log-out command, which is all a menu
 * footer adds.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces
{
    /// <summary>
    /// Represents menu footer presentation object
    /// </summary>
    public interface IMenuFooterPO : IMenuItemPOBase
    {
        IMvxAsyncCommand LogOutCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
