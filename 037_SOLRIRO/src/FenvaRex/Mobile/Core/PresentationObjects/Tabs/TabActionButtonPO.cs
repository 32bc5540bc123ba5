/*
 * Tab action button holding an icon path and a click command fixed at construction; both are
 * exposed read-only, so changing either means building a new button.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Tabs.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Tabs
{
    public class TabActionButtonPO : CollectionItemPOBase, ITabActionButtonPO
    {
        private readonly string _iconPath;
        private readonly IMvxCommand _clickedCommand;

        public TabActionButtonPO(string iconPath, IMvxCommand clickedCommand)
        {
            _iconPath = iconPath;
            _clickedCommand = clickedCommand;
        }

        public string IconPath => _iconPath;

        public IMvxCommand ClickedCommand => _clickedCommand;
    }
}
