/*
 * Common contract for the portfolio's positions and orders tab view models. It holds concurrent
 * observable collections of items, with separate open and closed lists, each with its own busy
 * handler. It also carries interactions for refreshing subscriptions and lists and for renaming
 * the secondary tab. Finally it has view lifecycle hooks and an async Initialize.
 */
using System;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Shared.Abstractions.PresentationObjects.Interfaces;
using CiInteraction = FenvaRex.Mobile.Core.Common.ICiInteraction;

namespace FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces
{
    public interface IPortfolioItemViewModelBase : ICollectionItem, IThemeRepositoryOwner, IBusyHandler, IConnectionChangedReceiver
    {
        /// <summary>
        /// Items, OpenItems and ClosedItems share the IPOBase element type, so one list can hold
        /// open items, closed items or collapsing rows.
        /// </summary>
        ICiConcurrentObservableCollection<IPOBase> Items { get; }

        ICiConcurrentObservableCollection<IPOBase> OpenItems { get; }

        ICiConcurrentObservableCollection<IPOBase> ClosedItems { get; }

        /// <summary>
        /// Separate busy handlers let the open and closed lists show loading states independently.
        /// </summary>
        IBusyHandler OpenItemsBusyHandler { get; }

        IBusyHandler ClosedItemsBusyHandler { get; }

        bool AdvancedView { get; set; }

        bool HideCloseButton { get; }

        IMvxCommand<IPOBase> ItemClickedCommand { get; }

        CiInteraction RefreshCollectionSubscriptionsInteraction { get; }

        ICiInteraction<bool> RefreshListInteraction { get; }

        /// <summary>
        /// The tuple carries the tab as an untyped Enum along with its new title.
        /// </summary>
        ICiInteraction<(Enum Tab, string Title)> SecondaryTabTitleChangedInteraction { get; }

        bool IsNoItemsInfoVisible { get; }

        /// <summary>
        /// Settable, so the tab can switch between open and closed items.
        /// </summary>
        PortfolioItemStatus ItemsStatus { get; set; }

        NavigationBarActions TopMenu { get; set; }

        void ViewStart();

        void ViewResume();

        void ViewPause();

        /// <summary>
        /// viewFinishing defaults to true.
        /// </summary>
        void ViewDestroy(bool viewFinishing = true);

        System.Threading.Tasks.Task Initialize();
    }
}
