/*
 * Builds navigation bar actions, after commands have been attached per action item type.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Models.Common;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces
{
    public interface INavigationActionItemsFactory
    {
        void AttachCommandFor(NavigationActionItemType type, IMvxCommand command);

        NavigationBarActions Create();

        NavigationBarActions CreateEmpty();
    }
}
