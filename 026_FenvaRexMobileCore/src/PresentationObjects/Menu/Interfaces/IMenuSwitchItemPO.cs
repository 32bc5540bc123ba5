/*
 * Menu item with an on/off switch. It exposes its state, description and secondary-option flag,
 * and a command that receives the new bool value.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces
{
    public interface IMenuSwitchItemPO : IMenuItemPOBase
    {
        IMvxCommand<bool> SwitchOnChangedCommand { get; }

        bool IsOn { get; }

        string Description { get; }

        bool IsSecondaryOption { get; }
    }
}
