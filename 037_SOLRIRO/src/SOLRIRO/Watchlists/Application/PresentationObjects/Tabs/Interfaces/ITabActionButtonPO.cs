/*
 * Tab bar action button contract: an icon path and the command run when the button is clicked.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace SOLRIRO.Watchlists.Application.PresentationObjects.Tabs.Interfaces
{
    public interface ITabActionButtonPO : IPOBase, ICollectionItem
    {
        string IconPath { get; }
        IMvxCommand ClickedCommand { get; }
    }
}
