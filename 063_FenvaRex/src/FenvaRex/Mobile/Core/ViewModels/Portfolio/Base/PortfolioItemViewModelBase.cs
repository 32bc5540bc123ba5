/*
 * Base view model for a portfolio screen that keeps two concurrent collections, open and closed
 * items, and exposes one of them through Items according to ItemsStatus. Items, IsBusy and
 * IsNoItemsInfoVisible are all derived from ItemsStatus, so a status change re-raises them,
 * dismisses snackbars, calls the ForceHistoryUpdate hook and hides or restores the top menu. Busy
 * state combines the base flag with the busy handler of the active list only, and handler changes
 * are forwarded as IsBusy notifications. Lifecycle callbacks keep Selected current, which gates
 * UpdateButtonTitles. On a finishing destroy, subscribing items are unsubscribed and the handler
 * events are detached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Models.BusyHandlers;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Portfolio.Application.Storage;

namespace FenvaRex.Mobile.Core.ViewModels.Portfolio.Base
{
    public abstract class PortfolioItemViewModelBase : CollectionItemViewModelBase, IPortfolioItemViewModelBase
    {
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;
        private readonly IUserRepository _userRepository;
        private readonly IPortfolioStorage _portfolioStorage;
        private PortfolioItemStatus _itemStatus;
        private NavigationBarActions _topMenuCache;
        private NavigationBarActions _mainMenu;

        public abstract bool HideCloseButton { get; }

        public ICiConcurrentObservableCollection<IPOBase> OpenItems { get; } = new
            CiConcurrentObservableCollection<IPOBase>();

        public ICiConcurrentObservableCollection<IPOBase> ClosedItems { get; } = new
            CiConcurrentObservableCollection<IPOBase>();

        public IBusyHandler OpenItemsBusyHandler { get; } = new OpenItemsBusyHandler();
        public IBusyHandler ClosedItemsBusyHandler { get; } = new ClosedItemsBusyHandler();

        public ICiInteraction<bool> RefreshListInteraction { get; } = new CiInteraction<bool>();

        public ICiInteraction RefreshCollectionSubscriptionsInteraction { get; } = new CiInteraction();
        
        public ICiInteraction<(Enum Tab, string Title)> SecondaryTabTitleChangedInteraction { get; } = new
            CiInteraction<(Enum, string)>();
        public IMvxCommand ItemSwipeStartedCommand { get; }
        public IMvxCommand<IPOBase> ItemClickedCommand
        {
            get
            {
                return _onItemClicked;
            }
            protected set
            {
                // Reassigning the same command raises no PropertyChanged.
                if (Equals(_onItemClicked, value))
                {
                    return;
                }

                _onItemClicked = value;
                RaisePropertyChanged(() => ItemClickedCommand);
            }
        }
        private IMvxCommand<IPOBase> _onItemClicked;

        public PortfolioItemStatus ItemsStatus
        {
            get { return _itemStatus; }
            set
            {
                // Setting the current status again does nothing, so snackbars are not dismissed
                // and the cached top menu is not overwritten with null by a second Closed.
                if (_itemStatus == value)
                {
                    return;
                }

                _itemStatus = value;
                // These three properties are computed from the status, so bindings must be told to
                // read them again.
                RaisePropertyChanged(() => IsBusy);
                RaisePropertyChanged(() => Items);
                RaisePropertyChanged(() => IsNoItemsInfoVisible);
                RaisePropertyChanged(() => ItemsStatus);

                RequestDismissingSnackbars();
                ForceHistoryUpdate();

                // Switching to Closed stores the visible menu and clears it; switching back
                // restores whatever was stored.
                if (value == PortfolioItemStatus.Closed)
                {
                    _topMenuCache = TopMenu;
                    TopMenu = null;
                }
                else
                {
                    TopMenu = _topMenuCache;
                }
            }
        }

        public NavigationBarActions TopMenu
        {
            get { return _mainMenu; }
            set
            {
                if (Equals(_mainMenu, value))
                {
                    return;
                }

                _mainMenu = value;
                RaisePropertyChanged(() => TopMenu);
            }
        }

        public override bool IsBusy
        {
            get
            {
                // Only the handler of the active list counts: status Open with the open handler
                // busy gives true, while status Closed with only the open handler busy gives false
                // unless base.IsBusy is set.
                return base.IsBusy ||
                       (ItemsStatus == PortfolioItemStatus.Open && OpenItemsBusyHandler.IsBusy) ||
                       (ItemsStatus == PortfolioItemStatus.Closed && ClosedItemsBusyHandler.IsBusy);
            }
        }

        public bool AdvancedView
        {
            get
            {
                // A cash equity user always gets the advanced view and cannot switch it off
                return _userRepository.IsCashEquityUserLoggedIn() || _portfolioStorage.AdvancedPositionsUser;
            }
            set
            {
                // The comparison uses the combined getter, not the stored flag, so storage and
                // list refresh are touched only when the computed value differs.
                if (AdvancedView == value)
                {
                    return;
                }

                _portfolioStorage.AdvancedPositionsUser = value;
                // Asks the view to refresh its list, since the item presentation depends on this
                // setting.
                RefreshListInteraction.Raise(true);
                RaisePropertyChanged(() => AdvancedView);
            }
        }
        
        public ICiConcurrentObservableCollection<IPOBase> Items
        {
            get { return ItemsStatus == PortfolioItemStatus.Open ? OpenItems : ClosedItems; }
        }

        public bool IsNoItemsInfoVisible
        {
            // Evaluated against the active collection, so it is true when the list for the current
            // status is empty.
            get { return !Items.Any(); }
        }

        protected PortfolioItemViewModelBase(IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
            IUserRepository userRepository,
            IPortfolioStorage portfolioStorage)
        {
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
            _userRepository = userRepository;
            _portfolioStorage = portfolioStorage;
            // Starting a swipe on an item dismisses open snackbars.
            ItemSwipeStartedCommand = new MvxCommand(RequestDismissingSnackbars);

            // Lets busy changes in either handler reach IsBusy bindings; removed again in
            // ViewDestroy.
            OpenItemsBusyHandler.PropertyChanged += ItemsBusyHandlerPropertyChanged;
            ClosedItemsBusyHandler.PropertyChanged += ItemsBusyHandlerPropertyChanged;
        }

        /// <summary>
        /// Gets the open items count.
        /// </summary>
        /// <returns>The open items count.</returns>
        public int GetOpenItemsCount()
        {
            var openItems = OpenItems;
            // Returns 0 rather than throwing if the collection is null.
            return openItems?.Count() ?? 0;
        }

        public override void ViewStart()
        {
            // Repeated starts while already selected skip the base start entirely.
            if (Selected)
            {
                return;
            }
            base.ViewStart();
            Selected = true;
        }

        public override void ViewResume()
        {
            base.ViewResume();
            // Selected is set before UpdateButtonTitles because that method returns early when not
            // selected.
            Selected = true;
            UpdateButtonTitles();
        }

        public override void ViewPause()
        {
            base.ViewPause();
            Selected = false;
            RequestDismissingSnackbars();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            base.ViewDestroy(viewFinishing);

            // When the view is not finishing, items stay subscribed and the handlers stay
            // attached.
            if (!viewFinishing)
            {
                return;
            }

            // Only items implementing ISubscriber, from both lists, are unsubscribed.
            var subscribers = OpenItems.OfType<ISubscriber>().Concat(ClosedItems.OfType<ISubscriber>());
            UnsubscribeItems(subscribers);

            OpenItemsBusyHandler.PropertyChanged -= ItemsBusyHandlerPropertyChanged;
            ClosedItemsBusyHandler.PropertyChanged -= ItemsBusyHandlerPropertyChanged;
        }

        public void UpdateButtonTitles()
        {
            if (!Selected)
            {
                return;
            }
            // The title is built on the calling thread; only raising the interaction is posted to
            // the main thread.
            var title = GetOpenOrderTitle();
            _mainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(()=>
            {
                // The title is always reported for the Open tab.
                SecondaryTabTitleChangedInteraction.Raise((PortfolioItemStatus.Open, title));
            });

        }

        protected abstract string GetOpenOrderTitle();

        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            // Base observers come first, then one busy observer per handler.
            foreach (var baseObserver in base.GetObservers())
            {
                yield return baseObserver;
            }

            // Both observers are set not to stop on disappearing, so busy tracking continues while
            // the view is hidden.
            yield return new BusyOnLongRunningAsyncOperation(OpenItemsBusyHandler)
            {
                ShouldStopOnDisappearing = false
            };

            yield return new BusyOnLongRunningAsyncOperation(ClosedItemsBusyHandler)
            {
                ShouldStopOnDisappearing = false
            };
        }

        /// <summary>
        /// Empty by default; called on every status change after snackbars are dismissed.
        /// </summary>
        protected virtual void ForceHistoryUpdate()
        {
        }

        private void ItemsBusyHandlerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other handler property changes are ignored.
            if (e.PropertyName == nameof(IBusyHandler.IsBusy))
            {
                RaisePropertyChanged(() => IsBusy);
            }
        }

        /// <summary>
        /// Subclasses choose which snackbars are dismissed on swipe, pause and status change.
        /// </summary>
        protected virtual string[] SnackbarsToDismiss { get; }

        public void RequestDismissingSnackbars()
        {
            // Sends the dismissal request through the messenger with this view model as sender.
            Messenger.RequestDismissingSnackbar(this, SnackbarsToDismiss);
        }
    }
}
