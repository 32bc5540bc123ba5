/*
 * Beyond the base menu-item contract, a menu header exposes three fixed entries, for inbox,
 * support and settings, each as a full IMenuItemPO.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces
{
    /// <summary>
    /// Represents menu header presentation object
    /// </summary>
    public interface IMenuHeaderPO : IMenuItemPOBase
    {
        IMenuItemPO InboxMenuItem { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        IMenuItemPO SupportMenuItem { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        IMenuItemPO SettingsMenuItem { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
