/*
 * Runs a portfolio screen with two tabs, positions and orders, and hands tab selection and tab
 * lifecycle to a tabs manager. Prepare passes its parameters on to the manager, and the manager's
 * CurrentItem changes are relayed to bindings and to navigation history through a weak
 * property-changed subscription made in ViewCreated. WillStart and account switches load the
 * user's roles from the repository, and ViewStart then reads those roles through
 * RefreshPositionSettings, so the roles must already be set by then. Pause and resume detach this
 * view model from the inbox campaigns service and attach it again as the holder of unread
 * campaigns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Messenger.Observers;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;
using FenvaRex.Mobile.Core.Models;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Shared.Abstractions.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using MvvmCross.WeakSubscription;

namespace FenvaRex.Mobile.Core.ViewModels.Portfolio
{
    [TabBarTitle("PortfolioTitle")]
    [ExcludeFromNavigationAnalytics]
    public class PortfolioViewModel : CachedViewModel<IPortfolioPrepareParams>, ISetToDefaultViewModel, ISwitchAccountHandler,
        IUnreadInboxCampaignsPOHolderViewModel
    {
        private readonly ICollectionViewModelInvocationOriginContainer _invocationOriginContainer;
        private readonly IUserRepository _userRepository;
        private readonly IPortfolioTabsManager _tabsManager;

        private readonly IInboxCampaignsService _inboxCampaignsService;

        private readonly IActiveViewModelsService _activeViewModelsService;

        private ICiInteraction<IUnreadInboxCampaignsPO> _unreadInboxCampaignsUpdated = new CiInteraction<IUnreadInboxCampaignsPO>();

        /// <summary>
        /// Holds the two tab view models in a fixed order, positions first and orders second,
        /// filled once in the constructor.
        /// </summary>
        private ICiObservableCollection<IPortfolioItemViewModelBase> _collectionItems = new CiObservableCollection<IPortfolioItemViewModelBase>();

        /// <summary>
        /// Kept so that ViewDestroy can dispose it; because the subscription is weak, the tabs
        /// manager's event does not keep this view model alive.
        /// </summary>
        private MvxNotifyPropertyChangedEventSubscription _tabsManagerWeakSubscription;

        private Dictionary<Enum, string> _browsableItemsStatuses;
        private IUserRoles _userRoles;
        /// <summary>
        /// Starts as true; only outside callers change it through the property setter.
        /// </summary>
        private bool _setToDefaultOnViewStart = true;

        public PortfolioViewModel(IPositionsViewModel positionsViewModel, IOrdersViewModel ordersViewModel,
            ICollectionViewModelInvocationOriginContainer invocationOriginContainer,
            IUserRepository userRepository,
            IPortfolioTabsManager tabsManager,
            IInboxCampaignsService inboxCampaignsService,
            IActiveViewModelsService activeViewModelsService)
        {
            PositionsViewModel = positionsViewModel;
            OrdersViewModel = ordersViewModel;


            // Added in the same order as the later SetItems call, so the collection and the tabs
            // manager list the tabs alike.
            CollectionItems.Add(PositionsViewModel);
            CollectionItems.Add(OrdersViewModel);

            _tabsManager = tabsManager;
            _inboxCampaignsService = inboxCampaignsService;
            _activeViewModelsService = activeViewModelsService;
            _invocationOriginContainer = invocationOriginContainer;

            _userRepository = userRepository;

            // From here on the tabs manager owns the selection, and CurrentItem only passes reads
            // and writes through to it.
            _tabsManager.SetItems(PositionsViewModel, OrdersViewModel);
        }

        public ICiInteraction<IUnreadInboxCampaignsPO> UnreadInboxCampaignsUpdated => _unreadInboxCampaignsUpdated;

        public ICiObservableCollection<IPortfolioItemViewModelBase> CollectionItems
        {
            get { return _collectionItems; }
        }

        /// <summary>
        /// Has no backing field of its own; TabsManagerPropertyChanged raises the change
        /// notification for it.
        /// </summary>
        public IPortfolioItemViewModelBase CurrentItem
        {
            get { return _tabsManager.CurrentItem; }
            set { _tabsManager.CurrentItem = value; }
        }

        public IPositionsViewModel PositionsViewModel { get; }

        public IOrdersViewModel OrdersViewModel { get; }

        public Dictionary<Enum, string> BrowsableItemsStatuses
        {
            get => _browsableItemsStatuses;
            private set
            {
                // Dictionary does not override Equals, so only a different dictionary reference
                // gets past this check, even when its contents are identical.
                if (Equals(_browsableItemsStatuses, value))
                {
                    return;
                }

                _browsableItemsStatuses = value;
                RaisePropertyChanged(() => BrowsableItemsStatuses);
            }
        }

        public IUserRoles UserRoles
        {
            get => _userRoles;
            set
            {
                // The static Equals handles null on either side before it calls the roles object's
                // own Equals.
                if (Equals(_userRoles, value))
                {
                    return;
                }

                _userRoles = value;
                RaisePropertyChanged(() => UserRoles);
            }
        }

        /// <summary>
        /// Raised on each ViewResume so the tabs refresh their subscriptions.
        /// </summary>
        public ICiInteraction RefreshCollectionSubscriptionsInteraction => _tabsManager.SubscriptionsInteraction;

        public bool SetToDefaultOnViewStart
        {
            get { return _setToDefaultOnViewStart; }
            set
            {
                if (_setToDefaultOnViewStart == value)
                {
                    return;
                }

                _setToDefaultOnViewStart = value;
                RaisePropertyChanged(() => SetToDefaultOnViewStart);
            }
        }

        public override void Prepare(IPortfolioPrepareParams parameter)
        {
            base.Prepare(parameter);

            _tabsManager.Prepare(parameter);
        }

        public Task OnAccountSwitched()
        {
            ProcessRequiredUserData();

            return Task.CompletedTask;
        }

        public override void WillStart()
        {
            base.WillStart();

            // to get roles here:
            ProcessRequiredUserData();
        }

        public override void ViewStart()
        {
            base.ViewStart();

            RefreshPositionSettings();

            var history = HistoryService.Current;
            // Only the Configuration invocation origin resets the tabs; any other origin keeps the
            // tab chosen last time.
            if (history != null && history.InvocationOrigin == InvocationOrigin.Configuration)
            {
                _tabsManager.Reset();
            }

            // CurrentItem must be non-null after this call, because the history call below reads
            // its type.
            _tabsManager.PerformStart();

            HistoryService.OnNavigated(GetType(), _tabsManager.CurrentItem.GetType(),
                _invocationOriginContainer.TryGet(GetType()));
        }

        public override void ViewPause()
        {
            base.ViewPause();

            _tabsManager.PerformPause();

            // Passing null detaches this paused screen as the holder of unread campaigns;
            // ViewResume attaches it again.
            _inboxCampaignsService.SetHolderViewModel(null);
        }

        public override async void ViewResume()
        {
            base.ViewResume();

            RefreshCollectionSubscriptionsInteraction.Raise();

            _tabsManager.CurrentItem.ViewResume();

            // The holder is set before unread campaigns are raised, so the service already has
            // this view model when it delivers them.
            _inboxCampaignsService.SetHolderViewModel(this);
            await _inboxCampaignsService.RaiseUnreadCampaigns();
        }

        public override void ViewCreated()
        {
            base.ViewCreated();

            _tabsManagerWeakSubscription = _tabsManager.WeakSubscribe(TabsManagerPropertyChanged);
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // The subscription is always dropped, but the manager is disposed only when the view
            // is finishing, so a view that is merely recreated keeps its tab state.
            _tabsManagerWeakSubscription?.Dispose();
            _tabsManagerWeakSubscription = null;

            if (viewFinishing)
            {
                _tabsManager?.Dispose();
            }

            base.ViewDestroy(viewFinishing);
        }

        protected override async Task InitializeViewModel()
        {
            // The view model registers as active before base initialization runs.
            _activeViewModelsService.Add(this);
            await base.InitializeViewModel();
        }

        protected override Task InitializeViewModelInBackground()
        {
            // Maps each status value to a localized label; there are two entries, open and closed.
            BrowsableItemsStatuses = new Dictionary<Enum, string>
            {
                [PortfolioItemStatus.Open] = LocalizationProvider.GetText("PositionsOpen"),
                [PortfolioItemStatus.Closed] = LocalizationProvider.GetText("History"),
            };

            // The setter already raises the change when the dictionary reference changes; this
            // call raises it again either way.
            RaisePropertyChanged(nameof(BrowsableItemsStatuses));

            // Both tabs initialize at the same time; the returned task completes when both finish
            // and faults if either one faults.
            return Task.WhenAll(
                PositionsViewModel.Initialize(),
                OrdersViewModel.Initialize());
        }

        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            foreach (var observer in base.GetObservers())
            {
                yield return observer;
            }

            // The set-to-default and account-switched handlers are added after every observer the
            // base class yields.
            yield return new SetViewModelToDefaultMessageObserver(this);
            yield return new AccountSwitchedMessageObserver(this);
        }

        private void ProcessRequiredUserData()
        {
            var user = _userRepository.GetUser();
            // Assigns the roles only when none are held yet or when the user's roles differ from
            // the held ones by their Equals.
            if (UserRoles == null || !UserRoles.Equals(user.Roles))
            {
                UserRoles = user.Roles;
            }
        }

        private void RefreshPositionSettings()
        {
            // Needs UserRoles to be set already; users who are not cash-equity users leave the
            // position settings as they are.
            if (!UserRoles.IsCashEquityUser)
            {
                return;
            }

            if (PositionsViewModel.ItemsInNet)
            {
                // The command runs without being awaited, so ViewStart carries on while it is
                // still executing.
                PositionsViewModel.SwitchNettedViewCommand.ExecuteAsync(null).FireAndForget();
            }
        }

        private void TabsManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property except CurrentItem is ignored.
            if (e.PropertyName != nameof(_tabsManager.CurrentItem))
            {
                return;
            }

            // Makes the same history call as ViewStart, so tab switches made while the view is
            // live are recorded as well.
            HistoryService.OnNavigated(GetType(), _tabsManager.CurrentItem.GetType(),
                _invocationOriginContainer.TryGet(GetType()));

            // Re-raised under this view model's own CurrentItem name, so views bound here see the
            // change.
            RaisePropertyChanged(nameof(CurrentItem));
        }
    }
}
