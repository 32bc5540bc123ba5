/*
 * Shows the user's open positions and closed trade history, and keeps both lists in step with the
 * open-positions and trades-history pools. The constructor ties the injected actions to this view
 * model and to its two busy handlers. InitializeViewModel then starts both loads, subscribes to
 * pool events and builds the top menu. Later pool updates pass through 200 ms throttlers before
 * the initialize actions run again. ReplaceOpenPositions merges incoming aggregates into the
 * cached OpenPositions list under a lock that the tab-title count also takes. Pool Start and
 * Restart events clear the lists and toggle the busy state around an account switch.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Portfolio
{
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Actions.ActionsParameters.Portfolio;
    using Actions.Portfolio.CloseAll.Interfaces;
    using Actions.Portfolio.Interfaces;
    using Actions.Positions.Interfaces;
    using Attributes;
    using Base;
    using Common.Interfaces;
    using Commands.Positions.Interfaces;
    using Constants;
    using Domain.Adapter.Common;
    using Domain.Adapter.Extensions;
    using Domain.Factories.Interfaces;
    using Domain.Interfaces;
    using Domain.Pools.Interfaces;
    using Domain.Repositories.Interfaces;
    using Enums;
    using ExecutionContextInfrastructure.Enums;
    using Extensions;
    using Extensions.ExecutionContextExtensions;
    using Extensions.Models;
    using Extensions.TaskExtensions;
    using Factories.NavigationBarMenus.Interfaces;
    using Interfaces;
    using Messenger.Observers.Base;
    using Messenger.Observers.Positions.ClosePositions.MultiDirection;
    using Messenger.Observers.Positions.ClosePositions.SameDirection;
    using Messenger.Observers.ViewModels;
    using MvvmCross.Base;
    using MvvmCross.Commands;
    using Portfolio.Interfaces;
    using PresentationObjects.Portfolio.Interfaces;
    using PresentationObjects.Positions.Interfaces;
    using Services.Analytics.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using ViewModels.Interfaces;
    using SOLRIRO.FenvaRex.Common;
    using SOLRIRO.FenvaRex.Common.Extensions;
    using SOLRIRO.Markets.Contracts.Services;
    using SOLRIRO.Portfolio.Application.Storage;
    using SOLRIRO.Shared.Abstractions.Interfaces;
    using SOLRIRO.Shared.Abstractions.Pools.Interfaces;
    using SOLRIRO.Trading.Contract.Actions;

    [Title("Positions")]
    public class PositionsViewModel : PortfolioItemViewModelBase, IPositionsViewModel, ISwitchAccountHandler
    {
        /// <summary>
        /// Both throttlers use this interval to group bursts of pool ItemsUpdated events into fewer
        /// re-initializations.
        /// </summary>
        private const int TradesRefreshThrottleMs = 200;
        private readonly IReplacePositionsWithNewSourceAction _replacePositionsWithNewSourceAction;
        private readonly IAnalyticsService _analyticsService;
        private readonly IInitializeOpenPositionsAction _initializeOpenPositionsAction;
        private readonly IInitializeTradesHistoryAction _initializeTradesHistoryAction;
        private readonly ISwitchNettedViewAction _switchNettedViewAction;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly ITradesHistoryPool _tradesHistoryPool;
        private readonly IUserRepository _userRepository;
        private readonly IMarketsCacheRefresher _marketsCacheRefresher;
        private readonly INavigationActionItemsPortfolioOpenPositionsFactory _navigationActionItemsPortfolioOpenPositionsFactory;

        private readonly IOpenPositionsMoreMenuAction _openPositionsMoreMenuAction;
        private readonly INavigateToClosePositionAction _navigateToClosePositionAction;
        private readonly ICloseAllPositionsAction _closeAllPositionsAction;
        /// <summary>
        /// Passed to OpenPositionsPoolOnPositionsUpdated, so that pool changes reach
        /// _initializeOpenPositionsAction only through Throttle and never directly.
        /// </summary>
        private readonly FunctionThrottler _refreshOpenPositionsThrottler;
        private readonly FunctionThrottler _refreshTradesHistoryThrottler;

        private bool _itemsInNet;
        private bool _showCommissions;
        private bool _showSpreadCost;
        /// <summary>
        /// Backing list for OpenPositions. UpdateCachedAggregates changes it in place, so those
        /// changes raise no OpenPositions property change; only assigning a different list does.
        /// </summary>
        private IList<IPositionsAggregatePO> _openPositions;
        /// <summary>
        /// Taken in GetOpenPositionsCount and around the merge in UpdateCachedAggregates, so the
        /// title count never enumerates OpenPositions while items are removed or added.
        /// </summary>
        private readonly object _lockToAvoidCollectionFromModificationDuringEnumeration = new object();

        public PositionsViewModel(
            IPositionListItemSelectedCommandBuilder positionListItemSelectedCommandBuilder,
            IReplacePositionsWithNewSourceAction replacePositionsWithNewSourceAction,
            IAnalyticsService analyticsService,
            IInterestingItemsRepository interestingItemsRepository,
            IInitializeOpenPositionsAction initializeOpenPositionsAction,
            IInitializeTradesHistoryAction initializeTradesHistoryAction,
            IOpenPositionsPool openPositionsPool,
            ITradesHistoryPool tradesHistoryPool,
            ISwitchNettedViewAction switchNettedViewAction,
            ITaskFactory taskFactory,
            IUserRepository userRepository,
            IPortfolioStorage portfolioStorage,
            INavigationActionItemsPortfolioOpenPositionsFactory navigationActionItemsPortfolioOpenPositionsFactory,
            IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
            IOpenPositionsMoreMenuAction openPositionsMoreMenuAction,
            INavigateToClosePositionAction navigateToClosePositionAction,
            ICloseAllPositionsAction closeAllPositionsAction, 
            IMarketsCacheRefresher marketsCacheRefresher)
        : base(mainThreadAsyncDispatcher, userRepository, portfolioStorage)
        {
            _analyticsService = analyticsService;
            _initializeOpenPositionsAction = initializeOpenPositionsAction;
            _initializeTradesHistoryAction = initializeTradesHistoryAction;
            _openPositionsPool = openPositionsPool;
            _tradesHistoryPool = tradesHistoryPool;
            _userRepository = userRepository;
            _navigationActionItemsPortfolioOpenPositionsFactory = navigationActionItemsPortfolioOpenPositionsFactory;
            _navigateToClosePositionAction = navigateToClosePositionAction;
            _marketsCacheRefresher = marketsCacheRefresher;

            // Close-all and the more-menu action share OpenItemsBusyHandler, so the open list
            // shows busy while either one runs.
            _closeAllPositionsAction = closeAllPositionsAction
                .AttachActionSource(ActionSource.ViewModelAction)
                .AttachBusyHandlerType<ICloseAllPositionsAction, IBusyHandler>(OpenItemsBusyHandler);

            // The replace action is bound to this view model as its data context and is reused by
            // ReplaceOpenPositions and by ViewStart.
            _replacePositionsWithNewSourceAction =
                replacePositionsWithNewSourceAction.AttachDataContext(this);

            _openPositionsMoreMenuAction = openPositionsMoreMenuAction
                .AttachActionSource(ActionSource.ViewModelAction)
                .AttachBusyHandlerType<IOpenPositionsMoreMenuAction, IBusyHandler>(OpenItemsBusyHandler);

            // The netted-view flag starts from the value saved in portfolio storage, and the three
            // cost-of-trade flags start from the interesting-items repository.
            ItemsInNet = portfolioStorage.NetViews;
            ShowCommissions = interestingItemsRepository.GetItemAsBool(
                "CostOfTrade_Commissions");
            ShowSpreadCost = interestingItemsRepository.GetItemAsBool(
                "CostOfTrade_SpreadCost");
            ShowTaxes = interestingItemsRepository.GetItemAsBool(
                "CostOfTrade_Taxes");

            // Open-position loads report through OpenItemsBusyHandler and trade-history loads
            // through ClosedItemsBusyHandler, so each list shows its own busy state.
            _initializeOpenPositionsAction
                .AttachDataContext(this)
                .AttachBusyHandlerType<IInitializeOpenPositionsAction, IBusyHandler>(OpenItemsBusyHandler);

            _initializeTradesHistoryAction
                .AttachDataContext(this)
                .AttachBusyHandlerType<IInitializeTradesHistoryAction, IBusyHandler>(ClosedItemsBusyHandler);

            ItemClickedCommand = positionListItemSelectedCommandBuilder
                .AttachDataContext(this)
                .AttachActionSource(ActionSource.ViewModelAction)
                .AttachInvocationOrigin(InvocationOrigin.PresentationObject)
                .BuildCommand();

            // The throttled refresh sets OrdersChangingFromLightstreamer before it re-runs the
            // open-positions load. This marks the reload as caused by a pool update; the first
            // load in InitializeViewModel does not set it.
            _refreshOpenPositionsThrottler = new FunctionThrottler(
                taskFactory,
                async () =>
                {
                    OrdersChangingFromLightstreamer = true;
                    await _initializeOpenPositionsAction.ExecuteGuarded();
                },
                TimeSpan.FromMilliseconds(TradesRefreshThrottleMs));
         
            // Works like the open-positions throttler, but reloads the closed trade history.
            _refreshTradesHistoryThrottler = new FunctionThrottler(
                taskFactory,
                async () =>
                {
                    OrdersChangingFromLightstreamer = true;
                    await _initializeTradesHistoryAction.ExecuteGuarded();
                    
                },
                TimeSpan.FromMilliseconds(TradesRefreshThrottleMs));

            _switchNettedViewAction = switchNettedViewAction
                .AttachActionSource(ActionSource.ViewModelAction)
                .AttachInvocationOrigin(InvocationOrigin.ClickEvent)
                .AttachDataContext(this);
        }

        /// <summary>
        /// Each read creates a new command. The lambda passes whatever OpenPositions holds when it
        /// executes. The OpenPositions setter raises a change for this property, so bindings fetch
        /// it again.
        /// </summary>
        public MvxAsyncCommand SwitchNettedViewCommand => new MvxAsyncCommand(() =>
            _switchNettedViewAction.ExecuteGuarded(OpenPositions));

        public bool ItemsInNet
        {
            get => _itemsInNet;
            set
            {
                if (_itemsInNet == value)
                    return;

                _itemsInNet = value;
                RaisePropertyChanged(nameof(ItemsInNet));
            }
        }

        public bool OrdersChangingFromLightstreamer { get; set; } = false;

        /// <summary>
        /// Rows can be selected only while the Open tab is showing.
        /// </summary>
        public bool AllowsSelection => ItemsStatus == PortfolioItemStatus.Open;

        public bool ShowCommissions
        {
            get => _showCommissions;
            set
            {
                if (_showCommissions == value)
                    return;

                _showCommissions = value;
                RaisePropertyChanged(nameof(ShowCommissions));
            }
        }

        public bool ShowSpreadCost
        {
            get => _showSpreadCost;
            set
            {
                if (_showSpreadCost == value)
                    return;

                _showSpreadCost = value;
                RaisePropertyChanged(nameof(ShowSpreadCost));
            }
        }

        /// <summary>
        /// Read once in the constructor and never changed afterwards, so it raises no change
        /// notification.
        /// </summary>
        public bool ShowTaxes { get; }

        public IList<IPositionsAggregatePO> OpenPositions
        {
            get => _openPositions;
            private set
            {
                if (Equals(_openPositions, value))
                    return;

                _openPositions = value;
                // SwitchNettedViewCommand is announced before OpenPositions, so bindings refresh
                // the command along with the new list.
                RaisePropertyChanged(nameof(SwitchNettedViewCommand));
                RaisePropertyChanged(nameof(OpenPositions));
            }
        }

        /// <summary>
        /// Snackbar keys that the base class dismisses for this screen.
        /// </summary>
        protected override string[] SnackbarsToDismiss => new[]
        {
            "PositionHasBeenUpdated",
            "AlertHasBeenUpdated",
            "OrderHasBeenCancelled",
            "OrderV2HasBeenCancelled",
            "OrderStateChanged"
        };

        /// <summary>
        /// The replace action runs first, and only after that is awaited does the cache merge.
        /// Button titles then read the count from the merged OpenPositions.
        /// </summary>
        public async Task ReplaceOpenPositions(IList<IPositionsAggregatePO> openPositions)
        {
            await _replacePositionsWithNewSourceAction.ExecuteGuarded(openPositions);

            UpdateCachedAggregates(openPositions);
            UpdateButtonTitles();

            this.RaisePropertyChanged(nameof(IsNoItemsInfoVisible)).FireAndForget();

            // Swipe commands are set again on every call, on whatever OpenItems holds after the
            // replacement, because new rows would otherwise have none. Both single positions and
            // aggregates get the command.
            foreach (var o in OpenItems.OfType<IPositionPO>())
            {
                o.SwipeStartedCommand = ItemSwipeStartedCommand;
            }

            foreach (var o in OpenItems.OfType<IPositionsAggregatePO>())
            {
                o.SwipeStartedCommand = ItemSwipeStartedCommand;
            }
        }

        /// <summary>
        /// Closed positions are applied as a diff to ClosedItems. Unlike open positions, they are
        /// not cached here.
        /// </summary>
        public async Task ReplaceClosedPositions(IList<IClosedPositionPO> closedPositions)
        {
            await ClosedItems.CreateDiffAndApply(closedPositions);

            this.RaisePropertyChanged(nameof(IsNoItemsInfoVisible)).FireAndForget();
        }

        public override bool HideCloseButton => _userRepository.IsMT5UserLoggedIn();

        /// <summary>
        /// When the view starts, every expanded aggregate is collapsed. The list is then pushed
        /// through the replace action again, but only if at least one row was expanded. A null
        /// OpenPositions means nothing has loaded yet, so there is nothing to collapse.
        /// </summary>
        public override void ViewStart()
        {
            base.ViewStart();

            if (OpenPositions == null)
                return;

            var openPositions = OpenItems.OfType<IPositionsAggregatePO>().ToList();

            if (!openPositions.Any(a => a.Expanded))
                return;
            
            foreach (var position in openPositions)
            {
                position.Expanded = false;
            }
            
            // Not awaited, so ViewStart returns before the list has been re-applied.
            _replacePositionsWithNewSourceAction.ExecuteGuarded(OpenPositions);
        }

        /// <summary>
        /// Resuming reapplies the trade-history update mode for the current tab. It also refreshes
        /// markets in the background, and that refresh may reload open positions.
        /// </summary>
        public override void ViewResume()
        {
            base.ViewResume();

            ForceHistoryUpdate();

            ForceMarketsUpdate().FireAndForget();
        }

        public override void ViewPause()
        {
            base.ViewPause();

            // Turned off while paused. ForceHistoryUpdate may turn it on again on resume, if a
            // history tab is showing.
            _tradesHistoryPool.ReactOnLightstreamerUpdatesV2 = false;
        }

        /// <summary>
        /// After an account switch only the top menu is rebuilt, because whether it appears depends
        /// on the user now logged in.
        /// </summary>
        public Task OnAccountSwitched()
        {
            InitializeMenuActions();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The base observers come first, then the same-direction and multi-direction close
        /// observers. The account-switch observer is yielded last and receives this view model.
        /// </summary>
        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            var observers = base.GetObservers()
                .Concat(GetSameDirectionObservers())
                .Concat(GetMultiDirectionObservers());
            
            foreach (var observer in observers)
            {
                yield return observer;
            }

            yield return new AccountSwitchedMessageObserver(this);
        }

        /// <summary>
        /// Both loads are started without awaiting them, so subscriptions and the menu are set up
        /// while data is still loading.
        /// </summary>
        protected override Task InitializeViewModel()
        {
            _initializeOpenPositionsAction.ExecuteGuarded().FireAndForget();
            _initializeTradesHistoryAction.ExecuteGuarded().FireAndForget();
            SubscribeToTrades();
            SubscribeAccountSwitchAwarePoolEvents();
            InitializeMenuActions();

            return base.InitializeViewModel();
        }

        protected override string GetOpenOrderTitle()
        {
            return string.Format(LocalizationProvider["PositionsOpen"],
                GetOpenPositionsCount());
        }

        /// <summary>
        /// This only affects cash-equity or crypto users, and it does nothing when no user is
        /// available. On the Open tab, history stops reacting to Lightstreamer updates. On any
        /// other status, updates are enabled and the pool is forced to refresh straight away.
        /// </summary>
        protected override void ForceHistoryUpdate()
        {
            if (!_userRepository.TryGetUser(out var user))
                return;

            var roles = user.Roles;

            if (roles.IsCashEquityUser || roles.IsCryptoUser)
            {
                switch (ItemsStatus)
                {
                    case PortfolioItemStatus.Open:
                        _tradesHistoryPool.ReactOnLightstreamerUpdatesV2 = false;
                        break;
                    default:
                        _tradesHistoryPool.ReactOnLightstreamerUpdatesV2 = true;
                        _tradesHistoryPool.ForceItemsUpdate();
                        break;
                }
            }
        }

        /// <summary>
        /// The more-menu shows the close option only when the list has items and the user is not
        /// MT5. A null result, such as a dismissed menu, matches no case and does nothing.
        /// AdvancedView simply toggles. The other two choices await their actions.
        /// </summary>
        private async Task OpenSortAndFilterOptions()
        {
            var showShowCloseButton = Items.Any() && !_userRepository.GetUser().Roles.IsMT5User;
            var parameters = new OpenPositionsMoreMenuParams(RequestDismissingSnackbars, AdvancedView, showShowCloseButton, ItemsInNet);
            var result = await _openPositionsMoreMenuAction.ExecuteGuarded(parameters);

            switch (result?.Id)
                {
                case OpenPositionsMoreMenuResult.Id.AdvancedView:
                    AdvancedView = !AdvancedView;
                    break;
                case OpenPositionsMoreMenuResult.Id.CloseAll:
                    await _closeAllPositionsAction.ExecuteGuarded();
                    break;
                case OpenPositionsMoreMenuResult.Id.Nettify:
                    await _switchNettedViewAction.ExecuteGuarded(OpenPositions);
                    break;
            }
        }

        /// <summary>
        /// Cash-equity users get no top menu at all. For other users, the menu command is attached
        /// to the factory before Create, so the menu item it builds opens OpenSortAndFilterOptions.
        /// </summary>
        private void InitializeMenuActions()
        {
            if (_userRepository.IsCashEquityUserLoggedIn())
            {
                TopMenu = null;
                return;
            }

            var command = new MvxAsyncCommand(OpenSortAndFilterOptions);
            _navigationActionItemsPortfolioOpenPositionsFactory.AttachCommandFor(NavigationActionItemType.Menu, command);
            TopMenu = _navigationActionItemsPortfolioOpenPositionsFactory.Create();
        }

        /// <summary>
        /// Counts single positions, not aggregates. For example, two aggregates holding 2 and 3
        /// positions give 5 for the "PositionsOpen" title. A null list gives 0.
        /// </summary>
        private int GetOpenPositionsCount()
        {
            lock (_lockToAvoidCollectionFromModificationDuringEnumeration)
            {
                return OpenPositions?.Sum(p => p.Positions.Count) ?? 0;
            }
        }

        /// <summary>
        /// Observers which are responsible for the user sees messages of progress / success/ failure when clicking on Close button.
        /// </summary>
        private IEnumerable<IMessageObserver> GetMultiDirectionObservers()
        {
            // No close command is supplied. The unsuccessful observer receives the other two
            // observer instances, so all three must be created in this order.
            var positionClosingTransactionObserver = new MultiDirectionQuoteClosePositionTransactionObserver(closeCommand: null, localizationProvider: LocalizationProvider, analyticsService: _analyticsService);
            var successfulPositionClosingTransactionObserver = new MultiDirectionSuccessfulClosePositionsMessageObserver(closeCommand: null, localizationProvider: LocalizationProvider, analyticsService: _analyticsService);
            var unsuccessfulPositionClosingTransactionObserver = new MultiDirectionUnsuccessfulClosePositionsMessageObserver(null, LocalizationProvider, _analyticsService, positionClosingTransactionObserver, successfulPositionClosingTransactionObserver);

            return new IMessageObserver[]{positionClosingTransactionObserver, successfulPositionClosingTransactionObserver, unsuccessfulPositionClosingTransactionObserver };
        }

        /// <summary>
        /// Observers which are responsible for the user sees messages of progress / success/ failure when clicking on Close or Reverse button.
        /// </summary>
        private IEnumerable<IMessageObserver> GetSameDirectionObservers()
        {
            // The first observer here takes the navigate-to-close action rather than the
            // localization and analytics arguments. The unsuccessful observer again receives the
            // other two instances.
            var reverseTransactionObserver = new SameDirectionQuoteQuickClosePositionObserver(_navigateToClosePositionAction);
            var successfulPositionClosingTransactionObserver = new SameDirectionSuccessfulClosePositionsMessageObserver(closeCommand: null, localizationProvider: LocalizationProvider, analyticsService: _analyticsService);
            var unsuccessfulPositionClosingTransactionObserver = new SameDirectionUnsuccessfulClosePositionsMessageObserver(null, LocalizationProvider, _analyticsService, reverseTransactionObserver, successfulPositionClosingTransactionObserver);

            return new IMessageObserver[] { reverseTransactionObserver, successfulPositionClosingTransactionObserver, unsuccessfulPositionClosingTransactionObserver };
        }

        /// <summary>
        /// An async void event handler. It only forwards the event to the throttler, so repeated
        /// pool updates collapse into throttled reloads.
        /// </summary>
        private async void TradesHistoryPoolOnTradeHistoryUpdated(object sender, EventArgs e)
        {
            await _refreshTradesHistoryThrottler.Throttle();
        }

        private async void OpenPositionsPoolOnPositionsUpdated(object sender, EventArgs e)
        {
            await _refreshOpenPositionsThrottler.Throttle();
        }

        /// <summary>
        /// Each handler is removed before it is added, so a repeated call still leaves exactly one
        /// subscription per pool.
        /// </summary>
        private void SubscribeToTrades()
        {
            _openPositionsPool.ItemsUpdated -= OpenPositionsPoolOnPositionsUpdated;
            _openPositionsPool.ItemsUpdated += OpenPositionsPoolOnPositionsUpdated;

            _tradesHistoryPool.ItemsUpdated -= TradesHistoryPoolOnTradeHistoryUpdated;
            _tradesHistoryPool.ItemsUpdated += TradesHistoryPoolOnTradeHistoryUpdated;
        }

        /// <summary>
        /// On Start, a pool marks its list busy and clears it by applying an empty list through the
        /// normal replace path. On Restart, the busy flag is cleared. Other events are ignored.
        /// </summary>
        private void SubscribeAccountSwitchAwarePoolEvents()
        {
            _openPositionsPool
                .Subscribe(@event =>
                {
                    switch (@event)
                    {
                        case IRestartablePool.Event.Start:
                            OpenItemsBusyHandler.IsBusy = true;
                            // An empty incoming list reaches the early branch of
                            // UpdateCachedAggregates, which sets OpenPositions to that empty list.
                            ReplaceOpenPositions(Enumerable.ToList(Enumerable.Empty<IPositionsAggregatePO>())).FireAndForget();
                            break;

                        case IRestartablePool.Event.Restart:
                            OpenItemsBusyHandler.IsBusy = false;
                            break;
                    }
                });

            _tradesHistoryPool
                .Subscribe(@event =>
                {
                    switch (@event)
                    {
                        case IRestartablePool.Event.Start:
                            ClosedItemsBusyHandler.IsBusy = true;
                            ReplaceClosedPositions(Enumerable.ToList(Enumerable.Empty<IClosedPositionPO>())).FireAndForget();
                            break;

                        case IRestartablePool.Event.Restart:
                            ClosedItemsBusyHandler.IsBusy = false;
                            break;
                    }
                });
        }

        /// <summary>
        /// If either the cache or the incoming list is null or empty, the incoming reference is
        /// adopted as it is. In every other case the existing aggregate objects are kept and
        /// updated in place.
        /// </summary>
        private void UpdateCachedAggregates(IList<IPositionsAggregatePO> openPositions)
        {
            if(OpenPositions == null || 
                !OpenPositions.Any() || 
                openPositions == null || 
                !openPositions.Any())
            {
                OpenPositions = openPositions;
                return;
            }

            lock (_lockToAvoidCollectionFromModificationDuringEnumeration)
            {
                // Walks backwards so that RemoveAt(i) shifts only items that have already been
                // visited. Each cached aggregate is compared with the incoming ones. The first one
                // with the same market updates it and ends the scan. If no market matches, the
                // aggregate is unsubscribed and removed. For example, cache [A,B] and incoming
                // [B,C]: B is updated, A is removed, and C is then appended, giving [B,C].
                for (var i = OpenPositions.Count - 1; i >= 0; i--)
                {
                    var currentPosition = OpenPositions[i];
                    var positionToBeDeleted = false;

                    foreach (var newPosition in openPositions)
                    {
                        if (!currentPosition.IsSameMarket(newPosition))
                        {
                            positionToBeDeleted = true;
                            continue;
                        }

                        positionToBeDeleted = false;
                        currentPosition.UpdateItem(newPosition);
                        break;
                    }

                    if (positionToBeDeleted)
                    {
                        currentPosition.Unsubscribe();
                        OpenPositions.RemoveAt(i);
                    }
                }

                // Runs inside the same lock after the removals, so the surviving entries are
                // updated ones and only markets that are not yet cached get added.
                AddOnlyNewPositionsToCache(openPositions);
            }
        }

        /// <summary>
        /// Incoming aggregates whose market is already cached are skipped, so each market appears
        /// once after a merge. The caller must hold the lock.
        /// </summary>
        private void AddOnlyNewPositionsToCache(IList<IPositionsAggregatePO> openPositions)
        {
            foreach (var newPosition in openPositions)
            {
                if (OpenPositions.All(p => !p.IsSameMarket(newPosition)))
                {
                    OpenPositions.Add(newPosition);
                }
            }
        }

        /// <summary>
        /// Open positions are reloaded only if the refresh returned at least one market. The reload
        /// runs without being awaited.
        /// </summary>
        private async Task ForceMarketsUpdate()
        {
            var markets = await _marketsCacheRefresher.GetAllRefreshedMarkets();

            if (markets.Any())
            {
                _initializeOpenPositionsAction.ExecuteGuarded().FireAndForget();
            }
        }
    }
}
