/*
 * Collection item for a tab action button, holding an icon path and the command to run when
 * clicked; both are fixed at construction.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using MvvmCross.Commands;
using SOLRIRO.Watchlists.Application.PresentationObjects.Tabs.Interfaces;

namespace SOLRIRO.Watchlists.Application.PresentationObjects.Tabs;

public class TabActionButtonPO: CollectionItemPOBase, ITabActionButtonPO
{
    public TabActionButtonPO(
        string iconPath,
        IMvxCommand clickedCommand)
    {
        IconPath = iconPath;

        ClickedCommand = clickedCommand;
    }

    public string IconPath { get; }

    public IMvxCommand ClickedCommand { get; }
}
