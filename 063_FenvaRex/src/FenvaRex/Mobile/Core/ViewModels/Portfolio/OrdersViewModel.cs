/*
 * Shows a portfolio screen's open and closed order lists and keeps them in step with the
 * active-orders and order-history pools. The constructor ties the load, more-menu and close-all
 * actions to the busy handler of the list they affect, and gives the two load actions this view
 * model as data context. InitializeViewModel starts both loads without waiting, then subscribes to
 * pool updates and reset/initialized events and builds the top menu. Each pool update goes through
 * a keyed timer sample and reruns the matching load action. New data is diffed into OpenItems or
 * ClosedItems by ReplaceOpenOrders and ReplaceClosedOrders.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Portfolio
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive;
    using System.Threading.Tasks;
    using FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;
    using Actions.Base.Interfaces;
    using Actions.Portfolio.Interfaces;
    using Actions.Portfolio.CloseAll.Interfaces;
    using Attributes;
    using Commands.Orders.Interfaces;
    using Enums;
    using ExecutionContextInfrastructure.Enums;
    using Extensions;
    using Extensions.ExecutionContextExtensions;
    using Extensions.TaskExtensions;
    using Domain.Adapter.Extensions;
    using Domain.Adapter.Factories.Interfaces;
    using Domain.Models.Interfaces;
    using Domain.Pools.Interfaces;
    using Domain.Repositories.Interfaces;
    using Factories.NavigationBarMenus.Interfaces;
    using Orchestrators;
    using MvvmCross.Base;
    using MvvmCross.Commands;
    using PresentationObjects;
    using PresentationObjects.Portfolio.Interfaces;
    using PresentationObjects.Abstraction;
    using SOLRIRO.Portfolio.Application.Storage;
    using Messenger.Observers.Base;
    using Messenger.Observers.ViewModels;
    using ViewModels.Portfolio.Base;
    using ViewModels.Portfolio.Interfaces;
    using SOLRIRO.Shared.Abstractions.Interfaces;
    using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

    [Title("Orders")]
    public class OrdersViewModel : PortfolioItemViewModelBase, IOrdersViewModel, ISwitchAccountHandler
    {
        /// <summary>
        /// Keys for the timer samples in the pool update handlers, one per list, so active and
        /// history refreshes are sampled separately.
        /// </summary>
        private const string RefreshActiveOrdersActionName = "RefreshActiveOrdersActionName";
        private const string RefreshOrdersHistoryActionName = "RefreshOrdersHistoryActionName";

        /// <summary>
        /// Load actions for the two lists; both are rerun from the pool update handlers, not only
        /// at start-up.
        /// </summary>
        private readonly IInitializeActiveOrdersAction _initializeActiveOrdersAction;
        private readonly IInitializeOrdersHistoryAction _initializeOrdersHistoryAction;
        private readonly IActiveOrdersPool _activeOrdersPool;
        private readonly IOrdersHistoryPool _ordersHistoryPool;
        private readonly IUserRepository _userRepository;
        private readonly ITimerWrapperFactory _timerWrapperFactory;
        private readonly INavigationActionItemsPortfolioActiveOrdersFactory _navigationActionItemsPortfolioActiveOrdersFactory;
        private readonly IActiveOrdersMoreMenuAction _activeOrdersMoreMenuAction;
        private readonly ICloseAllOrdersAction _closeAllOrdersAction;

        public OrdersViewModel(IOrderSelectedCommandBuilder orderSelectedCommandBuilder,
                               IInitializeActiveOrdersAction initializeActiveOrdersAction,
                               IInitializeOrdersHistoryAction initializeOrdersHistoryAction,
                               IActiveOrdersPool activeOrdersPool,
                               IOrdersHistoryPool ordersHistoryPool,
                               IUserRepository userRepository,
                               IPortfolioStorage portfolioStorage,
                               ITimerWrapperFactory timerWrapperFactory,
                               INavigationActionItemsPortfolioActiveOrdersFactory navigationActionItemsPortfolioActiveOrdersFactory,
                               IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
                               IActiveOrdersMoreMenuAction activeOrdersMoreMenuAction,
                               ICloseAllOrdersAction closeAllOrdersAction)
            : base(mainThreadAsyncDispatcher, userRepository, portfolioStorage)
        {
            _initializeActiveOrdersAction = initializeActiveOrdersAction;
            _initializeOrdersHistoryAction = initializeOrdersHistoryAction;
            _activeOrdersPool = activeOrdersPool;
            _ordersHistoryPool = ordersHistoryPool;
            _userRepository = userRepository;
            _timerWrapperFactory = timerWrapperFactory;
            _navigationActionItemsPortfolioActiveOrdersFactory = navigationActionItemsPortfolioActiveOrdersFactory;

            // The more-menu and close-all actions act on active orders, so their busy state is
            // shown on the open list's handler.
            _activeOrdersMoreMenuAction = activeOrdersMoreMenuAction
               .AttachActionSource(ActionSource.UserInteraction)
               .AttachBusyHandlerType(OpenItemsBusyHandler);

            _closeAllOrdersAction = closeAllOrdersAction
               .AttachActionSource(ActionSource.UserInteraction)
               .AttachBusyHandlerType(OpenItemsBusyHandler);

            // Each load action drives only its own list's busy handler, so a slow history load
            // does not block the open list.
            _initializeActiveOrdersAction.AttachDataContext(this)
                                         .AttachBusyHandlerType(OpenItemsBusyHandler);

            _initializeOrdersHistoryAction.AttachDataContext(this)
                                          .AttachBusyHandlerType(ClosedItemsBusyHandler);

            // Row taps build one command that uses this view model as busy handler and is tagged
            // as a list-control origin.
            ItemClickedCommand = orderSelectedCommandBuilder.AttachBusyHandlerType(this)
                                                            .AttachActionSource(ActionSource.UserInteraction)
                                                            .AttachInvocationOrigin(InvocationOrigin.ListControl)
                                                            .BuildCommand();
        }

        /// <summary>
        /// Both pool update handlers set this to true before rerunning a load; nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool OrdersChangingFromLightstreamer { get; set; }

        /// <summary>
        /// Rows can be selected only while the open tab is shown; closed orders are not selectable.
        /// </summary>
        public bool AllowsSelection => ItemsStatus == PortfolioItemStatus.Open;

        protected override string[] SnackbarsToDismiss => new[]
        {
            "OrdersHasBeenUpdated",
            "AlertHasBeenUpdated",
            "OrderHasBeenCancelled",
            "OrderV2HasBeenCancelled",
            "OrderStateChanged"
        };

        /// <summary>
        /// Diffs the incoming orders into OpenItems instead of replacing the collection, then
        /// refreshes subscriptions, button titles and the empty-state flag. An empty list, as sent
        /// on pool reset, clears the open items.
        /// </summary>
        public async Task ReplaceOpenOrders(IList<IOrderPO> openOrders)
        {
            await OpenItems.CreateDiffAndApply(openOrders);

            RefreshCollectionSubscriptionsInteraction.Raise();

            UpdateButtonTitles();
            this.RaisePropertyChanged(() => IsNoItemsInfoVisible).FireAndForget();

            // Runs after the diff so that orders added by it also get the shared swipe command,
            // not just the ones already in the list.
            foreach (var openOrder in OpenItems.OfType<IOrderPO>())
            {
                openOrder.SwipeStartedCommand = ItemSwipeStartedCommand;
            }
        }

        /// <summary>
        /// Same diff for closed orders, but without a subscription refresh, title update or swipe
        /// wiring.
        /// </summary>
        public async Task ReplaceClosedOrders(IList<IClosedOrderPO> closedOrders)
        {
            await ClosedItems.CreateDiffAndApply(closedOrders);

            this.RaisePropertyChanged(() => IsNoItemsInfoVisible).FireAndForget();
        }

        public override bool HideCloseButton => false;

        /// <summary>
        /// On resume, works out again whether history should stream for the current tab, then
        /// refreshes collection subscriptions.
        /// </summary>
        public override void ViewResume()
        {
            base.ViewResume();

            ForceHistoryUpdate();

            RefreshCollectionSubscriptionsInteraction.Raise();
        }

        /// <summary>
        /// Pausing always stops history streaming, whatever the user's roles; ViewResume turns it
        /// back on when it applies.
        /// </summary>
        public override void ViewPause()
        {
            base.ViewPause();

            _ordersHistoryPool.ReactOnLightstreamerUpdatesV2 = false;
        }

        /// <summary>
        /// The top menu depends on whether a cash-equity user is logged in, so it is rebuilt after
        /// every account switch.
        /// </summary>
        public Task OnAccountSwitched()
        {
            InitializeMenuActions();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Keeps all base observers and adds one for account switches, which is tied to this view
        /// model.
        /// </summary>
        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            foreach (var observer in base.GetObservers())
            {
                yield return observer;
            }

            yield return new AccountSwitchedMessageObserver(this);
        }

        /// <summary>
        /// Both loads are fire-and-forget, so subscriptions and the menu are set up before the data
        /// arrives and base initialization is not held up.
        /// </summary>
        protected override Task InitializeViewModel()
        {
            _initializeActiveOrdersAction.ExecuteGuarded().FireAndForget();
            _initializeOrdersHistoryAction.ExecuteGuarded().FireAndForget();

            SubscribeToOrders();
            SubscribeAccountSwitchAwarePoolEvents();
            InitializeMenuActions();

            return base.InitializeViewModel();
        }

        protected override string GetOpenOrderTitle() => string.Format(LocalizationProvider["PositionsOpen"], GetOpenItemsCount());

        /// <summary>
        /// Does nothing when there is no user, or when the user is neither cash-equity nor crypto.
        /// For those two roles, the open tab turns history streaming off, and the closed tab turns
        /// it on and forces a pool refresh.
        /// </summary>
        protected override void ForceHistoryUpdate()
        {
            if (!_userRepository.TryGetUser(out IUser user))
            {
                return;
            }

            var roles = user.Roles;

            if (roles.IsCashEquityUser || roles.IsCryptoUser)
            {
                if (ItemsStatus == PortfolioItemStatus.Open)
                {
                    _ordersHistoryPool.ReactOnLightstreamerUpdatesV2 = false;

                    return;
                }

                _ordersHistoryPool.ReactOnLightstreamerUpdatesV2 = true;
                _ordersHistoryPool.ForceItemsUpdate();
            }
        }

        /// <summary>
        /// Cash-equity users get no top menu at all. Everyone else gets a More item bound to
        /// MoreMenu.
        /// </summary>
        private void InitializeMenuActions()
        {
            if (_userRepository.IsCashEquityUserLoggedIn())
            {
                TopMenu = null;

                return;
            }

            var executor = new MvxAsyncCommand(MoreMenu);

            _navigationActionItemsPortfolioActiveOrdersFactory.AttachCommandFor(NavigationActionItemType.MoreMenu, executor);
            TopMenu = _navigationActionItemsPortfolioActiveOrdersFactory.Create();
        }

        /// <summary>
        /// Passes the snackbar-dismiss callback, the current advanced-view flag and whether Items
        /// has any entries. A result id of 0 toggles the advanced view and 1 runs close-all. A null
        /// result, for example when the sheet is dismissed, or any other id does nothing.
        /// </summary>
        private async Task MoreMenu()
        {
            var moreMenuParams = new PortfolioItemMoreMenuParams(RequestDismissingSnackbars,
                                                                 AdvancedView,
                                                                 Items.Any());

            var sheetOptionResult = await _activeOrdersMoreMenuAction.ExecuteGuarded(moreMenuParams);

            switch (sheetOptionResult?.Id)
            {
                case 0:
                    AdvancedView = !AdvancedView;
                    break;

                case 1:
                    await _closeAllOrdersAction.ExecuteGuarded();
                    break;
                default:

                    break;
            }
        }

        /// <summary>
        /// Removing each handler before adding it means repeated calls leave exactly one
        /// subscription per pool.
        /// </summary>
        private void SubscribeToOrders()
        {
            _activeOrdersPool.ItemsUpdated -= ActiveOrdersPoolOnActiveOrdersUpdated;
            _activeOrdersPool.ItemsUpdated += ActiveOrdersPoolOnActiveOrdersUpdated;

            _ordersHistoryPool.ItemsUpdated -= OrdersHistoryPoolOnOrdersHistoryUpdated;
            _ordersHistoryPool.ItemsUpdated += OrdersHistoryPoolOnOrdersHistoryUpdated;
        }

        /// <summary>
        /// On Reset a list is marked busy and emptied through the normal diff path. On Initialized
        /// its busy flag is cleared. Any other pool event is ignored.
        /// </summary>
        private void SubscribeAccountSwitchAwarePoolEvents()
        {
            _activeOrdersPool.Subscribe(@event =>
            {
                switch (@event)
                {
                    case IRestartablePool.Event.Reset:
                        OpenItemsBusyHandler.IsBusy = true;
                        ReplaceOpenOrders(Enumerable.Empty<IOrderPO>().ToList()).FireAndForget();

                        break;

                    case IRestartablePool.Event.Initialized:
                        OpenItemsBusyHandler.IsBusy = false;

                        break;
                }
            });

            _ordersHistoryPool.Subscribe(@event =>
            {
                switch (@event)
                {
                    case IRestartablePool.Event.Reset:
                        ClosedItemsBusyHandler.IsBusy = true;
                        ReplaceClosedOrders(Enumerable.Empty<IClosedOrderPO>().ToList()).FireAndForget();

                        break;

                    case IRestartablePool.Event.Initialized:
                        ClosedItemsBusyHandler.IsBusy = false;

                        break;
                }
            });
        }

        /// <summary>
        /// An async void event handler. Updates go through the timer factory's Sample under the
        /// active-orders key with the value 200, and the callback reloads the active orders.
        /// </summary>
        private async void ActiveOrdersPoolOnActiveOrdersUpdated(object sender, EventArgs e)
        {
            await _timerWrapperFactory.Sample(async () =>
            {
                OrdersChangingFromLightstreamer = true;

                await _initializeActiveOrdersAction.ExecuteGuarded();
            }, RefreshActiveOrdersActionName, 200);
        }

        /// <summary>
        /// The history counterpart uses its own key, so active and history refreshes never share a
        /// sample.
        /// </summary>
        private async void OrdersHistoryPoolOnOrdersHistoryUpdated(object sender, EventArgs e)
        {
            await _timerWrapperFactory.Sample(async () =>
            {
                OrdersChangingFromLightstreamer = true;

                await _initializeOrdersHistoryAction.ExecuteGuarded();
            }, RefreshOrdersHistoryActionName, 200);
        }
    }
}
