/*
 * Backs the confirmation screen shown after a trade: it shows the resulting position's
 * take-profit, stop-loss and auto-rollover options in edit mode and offers commands to update the
 * trade or finish. It is also the data source of a chart adapter, turning the transaction result
 * into one chart position plus its stop and limit orders. _positionPO is created in
 * PrepareBeforeAddingConfirmationItems and then read by AddTradeConfirmationItems and
 * OnOptionChanged. Option changes pass through OnOptionChanged, which swaps stop-loss order ids
 * and schedules chart redraws. For NFA users who are not DMA users, the associated-positions
 * object and open-position pool updates drive the option quantities and the NFA position flag.
 * These subscriptions live between OnAttachEvents and OnDetachEvents.
 */
using FenvaRex.Mobile.Core.PresentationObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Validators;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.EventArguments;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.Validators;
using FenvaRex.Mobile.Core.ViewModels.Trade.Base;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using MapsterMapper;
using MvvmCross.ViewModels;
using MvvmCross.WeakSubscription;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Charts.DataAdapter.Extensions;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;
using SOLRIRO.Shared.Abstractions.Values;
using SOLRIRO.TradeTicket.Shared.Actions;

namespace FenvaRex.Mobile.Core.ViewModels.Trade
{
    /// <summary>
    /// View Model for Trade Confirmation views
    /// </summary>
    public partial class TradeConfirmationViewModel :
        TradeConfirmationViewModelBase,
        ITradeConfirmationViewModel,
        IChartDataSource
    {
        /// <summary>
        /// Builds, from this view model, the input that UpdatePropertiesForNfaUser passes to the
        /// NFA position check action.
        /// </summary>
        private readonly INfaUserTransactionPropertiesFactory
            _nfaUserTransactionPropertiesFactory;

        /// <summary>
        /// Gets this view model as its source in InitializeViewModel, attaches and detaches
        /// observers with the view, and is told to redraw on option changes.
        /// </summary>
        private readonly ICustomSourceChartDataAdapter
            _chartDataAdapter;

        /// <summary>
        /// Bound to AssociatedPositionsPO in the constructor and run by UpdatePropertiesForNfaUser.
        /// </summary>
        private readonly ICheckPositionsForNfaUserContextAction
            _checkPositionsForNfaUserContextAction;

        private readonly IAutoRolloverTransactionOptionFactory
            _autoRolloverTransactionOptionFactory;

        private readonly IMapper
            _mapper;

        /// <summary>
        /// Its ItemsUpdated event is weakly subscribed for NFA users and triggers a refresh plus an
        /// NFA update.
        /// </summary>
        private readonly IOpenPositionsPool
            _openPositionsPool;

        /// <summary>
        /// Run at most once per instance, from the first ViewResume.
        /// </summary>
        private readonly TradeAndOrderNotificationConfirmationTriggerAction
            _tradeAndOrderNotificationConfirmationTriggerAction;

        /// <summary>
        /// Disposed before each new subscription, so at most one pool subscription is alive at a
        /// time.
        /// </summary>
        private IDisposable _openPositionsPoolItemsUpdatedSubscription;
        /// <summary>
        /// Starts with a default instance, so the check action and the NFA handlers have an object
        /// before any data arrives.
        /// </summary>
        private IAssociatedPositionsPO _associatedPositionsPO = new AssociatedPositionsPO();
        /// <summary>
        /// Mapped from TransactionResult. When the mapping gives null, AddTradeConfirmationItems
        /// treats the trade as closed.
        /// </summary>
        private IPositionPO _positionPO;
        /// <summary>
        /// When true, the TP/SL label and the auto-rollover row are hidden.
        /// </summary>
        private bool _tradeHasBeenClosed;
        /// <summary>
        /// Set before the notification action is awaited, so repeated resumes cannot trigger it
        /// again.
        /// </summary>
        private bool _notificationConfirmationShown;

        /// <summary>
        /// Stop-loss type of the order already on the position. OnOptionChanged compares against it
        /// to decide whether the old stop must be removed.
        /// </summary>
        private StopLossType _existingStopLossType;
        /// <summary>
        /// Last stop-loss type seen while editing. Price values are cleared once per type switch,
        /// not on every option change.
        /// </summary>
        private StopLossType _shouldClearStopLossType;
        /// <summary>
        /// True only when the position already had a stop order when the items were built.
        /// </summary>
        private bool _isEditingStopLoss;
        private bool _nfaPositionVisible;

        #region Constructors

        /// <summary>
        /// Creates a new TradeConfirmationViewModel
        /// </summary>
        public TradeConfirmationViewModel
        (IUpdateTradeCommandBuilder updateCommandBuilder,
            ICloseImmediatelyCommandBuilder closeImmediatelyCommandBuilder,
            IViewTransactionResultsCommandBuilder viewTransactionResultsCommandBuilder,
            IRefreshContextCommandBuilder refreshContextCommandBuilder,
            IDirtyStateHandlingCommandBuilder<TradeConfirmationViewModel> dirtyStateHandlingCommandBuilder,
            ICustomSourceChartDataAdapter customSourceChartDataAdapter,
            IUserRepository userRepository,
            ICheckPositionsForNfaUserContextAction checkPositionsForNfaUserContextAction,
            INfaUserTransactionPropertiesFactory nfaUserTransactionPropertiesFactory,
            IAutoRolloverTransactionOptionFactory autoRolloverTransactionOptionFactory,
            IChartContainerPOFactory chartContainerPOFactory,
            TradeAndOrderNotificationConfirmationTriggerAction tradeAndOrderNotificationConfirmationTriggerAction,
            IMarketPriceObserver marketPriceObserver,
            IMarginObserver marginObserver,
            IMapper mapper,
            IOpenPositionsPool openPositionsPool) :
            base(
                chartContainerPOFactory,
                marketPriceObserver,
                marginObserver)
        {
            _chartDataAdapter = customSourceChartDataAdapter;
            _checkPositionsForNfaUserContextAction = checkPositionsForNfaUserContextAction;
            _nfaUserTransactionPropertiesFactory = nfaUserTransactionPropertiesFactory;
            _autoRolloverTransactionOptionFactory = autoRolloverTransactionOptionFactory;
            _tradeAndOrderNotificationConfirmationTriggerAction = tradeAndOrderNotificationConfirmationTriggerAction;
            _mapper = mapper;
            _openPositionsPool = openPositionsPool;

            // Chains the update command and then the view-results command through dirty-state
            // handling. CanExecuteUpdate reads this command.
            ViewTransactionResultsCommand =
                dirtyStateHandlingCommandBuilder
                    .RegisterCommands(
                        updateCommandBuilder,
                        viewTransactionResultsCommandBuilder)
                    .RegisterDataContext(this)
                    .Build(ActionSource.User, InvocationOrigin.TradeConfirmation);

            // Chains the refresh and close-immediately commands behind the same dirty-state
            // handling.
            DoneCommand =
                dirtyStateHandlingCommandBuilder.RegisterCommands(
                        refreshContextCommandBuilder,
                        closeImmediatelyCommandBuilder)
                    .RegisterDataContext(this)
                    .Build(ActionSource.User, InvocationOrigin.Unknown);

            // Binds the check action to the associated-positions instance current at construction.
            _checkPositionsForNfaUserContextAction
                .AttachDataContext(AssociatedPositionsPO);

            // The user is read once, so IsNfaUser and IsDMAUser stay fixed for the life of the
            // view model.
            var user = userRepository.GetUser();

            IsNfaUser = user.IsNfaUser;
            IsDMAUser = user.IsDMAUser;
        }
        #endregion
        #region Properties
        public IAssociatedPositionsPO AssociatedPositionsPO
        {
            get => _associatedPositionsPO;

            set
            {
                // A change is raised only when a different object is assigned.
                if (Equals(_associatedPositionsPO, value))
                {
                    return;
                }
                _associatedPositionsPO = value;
                RaisePropertyChanged();
            }
        }

        public bool IsNfaUser { get; }

        public bool NfaPositionVisible
        {
            get => _nfaPositionVisible;

            private set
            {
                if (_nfaPositionVisible == value)
                {
                    return;
                }
                _nfaPositionVisible = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Also decides whether the TP and SL rows are added. It is false for NFA users and when no
        /// position came back.
        /// </summary>
        public bool ShowTakeProfitStopLossOptionLabel =>
            ShowTakeProfitStopLossOption && !IsNfaUser && !_tradeHasBeenClosed;

        /// <summary>
        /// False until the command exists.
        /// </summary>
        public override bool CanExecuteUpdate =>
            ViewTransactionResultsCommand?.CanExecute() ?? false;

        public override PortfolioScreen ResultsScreen => PortfolioScreen.OpenPositions;

        /// <summary>
        /// False when there is no option or the option is not selectable.
        /// </summary>
        public bool IsAutoRolloverSelected =>
            (AutoRolloverOption as ISelectableTransactionOption)?.Selected ?? false ;

        private bool IsDMAUser { get; }

        /// <summary>
        /// The setter raises both properties because IsAutoRolloverSelected is derived from this
        /// one.
        /// </summary>
        private IAutoRolloverSelectableTransactionOption AutoRolloverOption
        {
            get => _autoRolloverSelectableTransactionOption;
            set
            {
                if (Equals(_autoRolloverSelectableTransactionOption, value))
                {
                    return;
                }

                _autoRolloverSelectableTransactionOption = value;
                RaisePropertyChanged(() => IsAutoRolloverSelected);
                RaisePropertyChanged(() => AutoRolloverOption);
            }
        }

        private IAutoRolloverSelectableTransactionOption
            _autoRolloverSelectableTransactionOption;
        #endregion

        #region Methods

        #region Overrides of ViewModelBase

        /// <summary>
        /// Called when attaching the view
        /// </summary>
        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            // Null-conditional because the position object only exists once the confirmation items
            // have been built.
            _positionPO?.Subscribe();
            _chartDataAdapter.AttachObservers();

            if (IsNfaUser)
            {
                // NFA handlers are wired only when the object is the concrete type, whose
                // PropertyChanged event is used.
                if (AssociatedPositionsPO is AssociatedPositionsPO associatedPositionsPO)
                {
                    associatedPositionsPO.PropertyChanged += AssociatedPositionPOOnPropertyChanged;
                    SubscribePositionAndOrdersUpdated();
                }
            }
        }

        /// <summary>
        /// Called when detaching the view
        /// </summary>
        public override void OnDetachEvents()
        {
            // Mirrors OnAttachEvents, so handlers and pool subscriptions are released before the
            // base detach.
            _positionPO?.Unsubscribe();
            _chartDataAdapter.DetachObservers();

            if (IsNfaUser)
            {
                if (AssociatedPositionsPO is AssociatedPositionsPO associatedPositionsPO)
                {
                    associatedPositionsPO.PropertyChanged -= AssociatedPositionPOOnPropertyChanged;
                    UnsubscribePositionAndOrdersUpdated();
                }
            }

            base.OnDetachEvents();
        }

        public override async Task Refresh()
        {
            // Clears user-entered take-profit and stop-loss values before the base refresh runs.
            TakeProfitOption?.ClearValues();
            StopLossOption?.ClearValues();

            await base.Refresh();
        }

        /// <summary>
        /// Called when returning to this viewmodel
        /// </summary>
        public override void ViewResume()
        {
            base.ViewResume();
            // Not awaited, so resuming does not wait on the notification flow.
            ShowNotificationConfirmationIfRequired().FireAndForget();
        }

        #endregion

        #region Implementation of IChartDataSource

        public IList<IChartOrder> GetChartOrders()
        {
            // Without a quantity, or without a result that is a position with an open price, the
            // chart shows no orders.
            if (Quantity == null)
            {
                return ChartData.EmptyOrders;
            }

            if (TransactionResult is not IPosition { OpenPrice: not null } position)
            {
                return ChartData.EmptyOrders;
            }

            // For each side, a properly filled option wins over the position's current order (see
            // GetOrder).
            var stopOrder = GetOrder(StopLossOption, position.StopOrder);
            var takeOrder = GetOrder(TakeProfitOption, position.LimitOrder);

            return GetChartStopLossTakeProfit(null, position.OrderId, stopOrder, takeOrder);
        }

        public int GetMarketPrecision() => MarketPO.Market.GetPricePrecision();

        public IList<IChartPosition> GetChartPositions(Func<PositionId, Money?> pnlProvider)
        {
            if (TransactionResult is not IPosition { OpenPrice: not null } position)
            {
                return ChartData.EmptyPositions;
            }

            // Order ids are wrapped only for orders that exist. A position with only a limit order
            // gets a null stop id.
            var stopOrderId = position.StopOrder == null ? (OrderId?)null : new OrderId(position.StopOrder.OrderId);
            var limitOrderId = position.LimitOrder == null ? (OrderId?)null : new OrderId(position.LimitOrder.OrderId);
            var openPrice = position.OpenPrice.Value;
            // Knockout markets plot the position at its underlying price instead of its open
            // price.
            if (MarketPO.Market.IsKnockout)
            {
                openPrice = position.UnderlyingPrice.Value;
            }

            // A single entry. P&L comes from the caller's provider keyed by this OrderId, and the
            // quantity comes from GetQuantity.
            var chartPositions = new List<IChartPosition>
            {
                new ChartPosition(
                    OrderId,
                    stopOrderId,
                    limitOrderId,
                    MarketPO.Id,
                    MarketPO.Name,
                    GetQuantity(),
                    Direction,
                    pnlProvider.Invoke(new PositionId(OrderId))?.Value,
                    openPrice,
                    DateTimeProvider.Now,
                    position.KnockoutLevel)
            };

            return chartPositions;
        }

        #endregion
        /// <summary>
        /// Dirty when the base is dirty or the auto-rollover option, if it tracks dirty state, has
        /// been changed.
        /// </summary>
        protected override bool CheckIsDirty() => base.CheckIsDirty() || ((AutoRolloverOption as IDirtyStateOwner)?.IsDirty ?? false);

        /// <summary>
        /// Each transaction option change schedules a chart redraw, so edited TP/SL lines follow
        /// the inputs.
        /// </summary>
        protected override void OnTransactionOptionChanged() => _chartDataAdapter.ScheduleChartUpdate();

        protected override void PrepareBeforeAddingConfirmationItems()
        {
            // The position object must exist first because the trade summary is built from it.
            CreatePositionPOAndSubscribe();

            TransactionSummaryPO = TransactionSummaryPOFactory.CreateForTrade(
                _positionPO,
                MarketPO,
                NavigationParameter,
                IsNfaUser);
        }

        protected override void AddTradeConfirmationItems()
        {
            // As the order confirmation: the open trade's stop and limit in edit mode, then its auto-rollover option.
            _tradeHasBeenClosed = _positionPO is null;
            TransactionConfirmationItems.Add(new DividerItemPO());

            // Handlers are removed from the previous options before they are replaced, so
            // discarded options stop firing and rebuilds do not double-subscribe.
            if (TakeProfitOption != null)
                TakeProfitOption.OptionChanged -= OnOptionChanged;
            TakeProfitOption = TakeProfitTransactionOptionFactory.Create(TransactionMode.Edit, MarketPO.Market, TransactionResultCasted);

            if (StopLossOption != null)
                StopLossOption.OptionChanged -= OnOptionChanged;
            StopLossOption = StopLossTransactionOptionFactory.Create(TransactionMode.Edit, MarketPO.Market, TransactionResultCasted);

            // Editing state is recorded only when the position already carries a stop order.
            if (StopLossOption.OrderId.HasValue)
            {
                _existingStopLossType = StopLossOption.StopLossType;
                _shouldClearStopLossType = StopLossOption.StopLossType;
                _isEditingStopLoss = true;
            }

            SetTpSlTextVisibility();

            TakeProfitOption.OptionChanged += OnOptionChanged;
            StopLossOption.OptionChanged += OnOptionChanged;

            // May be null. For NFA users, UpdatePropertiesForNfaUser later overwrites it with the
            // associated quantity.
            SetQuantityForOptions(TransactionResult?.Quantity?.Value);
            TakeProfitOption.Refresh();
            StopLossOption.Refresh();

            if (ShowTakeProfitStopLossOptionLabel)
            {
                TransactionConfirmationItems.Add(TakeProfitOption);
                TransactionConfirmationItems.Add(StopLossOption);
            }

            // Same unhook-before-replace pattern as the TP/SL options.
            if (AutoRolloverOption != null)
                AutoRolloverOption.OptionChanged -= AutoRolloverOptionChanged;
            // Auto-rollover defaults to off when there is no transaction result.
            AutoRolloverOption = _autoRolloverTransactionOptionFactory.Create(MarketPO.Market, TransactionResultCasted?.AutoRollover ?? false);
            AutoRolloverOption.OptionChanged += AutoRolloverOptionChanged;

            // The row appears only on the advanced ticket and only while the position exists.
            if (IsAdvancedTicket && !_tradeHasBeenClosed)
                TransactionConfirmationItems.Add(AutoRolloverOption);
        }

        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();
            // The chart source is set before the NFA update, which may change option quantities
            // and thus the chart.
            _chartDataAdapter.SetSource(this);

            await UpdatePropertiesForNfaUser();

            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForOrders = true;
            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForPositions = true;
        }

        protected override void OnOptionChanged(object sender, OptionChangedEventArgs e)
        {
            // Example: the existing stop has type A and the user picks type B. Because editing is
            // true and the last type seen was A, it becomes B and the price fields are cleared.
            // Switching back to A clears them once more.
            if (_shouldClearStopLossType != StopLossOption.StopLossType && _isEditingStopLoss)
            {
                _shouldClearStopLossType = StopLossOption.StopLossType;
                StopLossOption.ClearPriceValues();
            }

            // When the type differs from the existing one, a removal option is built for the
            // current position with quantity and price 0, and the stop option drops its order id
            // so it is sent as a new order. When the type matches again, the old order id is
            // restored from the removal option and that option is discarded.
            if (StopLossOption.StopLossType != _existingStopLossType)
            {
                RemoveStopLossOption = StopLossTransactionOptionFactory.Create(
                    TransactionMode.RemoveStopLoss,
                    MarketPO.Market,
                    _positionPO.Position);
                RemoveStopLossOption.Quantity = 0;
                RemoveStopLossOption.PriceValue = 0;

                StopLossOption.OrderId = null;
            }
            else if (RemoveStopLossOption != null)
            {
                StopLossOption.OrderId = RemoveStopLossOption.OrderId;
                RemoveStopLossOption = null;
            }

            base.OnOptionChanged(sender, e);
        }

        /// <summary>
        /// Returns the option mapped to an order when it is properly filled. Returns null when the
        /// option points at this same order but is deselected, which hides it. Otherwise returns
        /// the existing order. If both option and order are null, Selected compares null to false,
        /// so the result is the null order.
        /// </summary>
        protected IOrder GetOrder(ISelectableTransactionLimitOption option, IOrder order)
        {
            bool IsCurrentOrderDisabled()
            {
                return option?.OrderId  == order?.OrderId
                    && option?.Selected == false;
            }

            if (option?.IsFilledInProperly ?? false)
            {
                return _mapper.Map<ISelectableTransactionLimitOption, IOrder>(option);
            }

            if (IsCurrentOrderDisabled())
            {
                return null;
            }

            return order;
        }

        private void SubscribePositionAndOrdersUpdated()
        {
            // Any earlier subscription is disposed first so repeated attaches keep only one.
            _openPositionsPoolItemsUpdatedSubscription?.Dispose();
            _openPositionsPoolItemsUpdatedSubscription =
                _openPositionsPool.WeakSubscribe<ITransactionsPool, EventArgs>(nameof(_openPositionsPool.ItemsUpdated), PositionAndOrdersUpdated);
        }

        /// <summary>
        /// async void because it is an event handler. The NFA update runs only after the refresh
        /// completes.
        /// </summary>
        private async void PositionAndOrdersUpdated(object sender, EventArgs e)
        {
            await Refresh();
            await UpdatePropertiesForNfaUser();
        }

        private void UnsubscribePositionAndOrdersUpdated()
        {
            _openPositionsPoolItemsUpdatedSubscription?.Dispose();
            _openPositionsPoolItemsUpdatedSubscription = null;
        }

        private async Task UpdatePropertiesForNfaUser()
        {
            // Skipped for non-NFA users and for DMA users.
            if (!IsNfaUser || IsDMAUser)
            {
                return;
            }

            var nfaUserTransactionProperties = _nfaUserTransactionPropertiesFactory.Create(this);

            await _checkPositionsForNfaUserContextAction
                .ExecuteGuarded(nfaUserTransactionProperties);

            CheckForNfaPositionVisibility();

            // Option quantities follow the quantity of the associated positions, not the single
            // trade.
            SetQuantityForOptions(AssociatedPositionsPO.AssociatedQuantity.Value);
        }

        private void CheckForNfaPositionVisibility()
        {
            NfaPositionVisible = AssociatedPositionsPO.HasOpenedPositionsForMarket;
        }

        private void SetQuantityForOptions(decimal? quantity)
        {
            // Each option is set only if it has been created, so this can run before the
            // confirmation items exist.
            if (TakeProfitOption != null)
            {
                TakeProfitOption.Quantity = quantity;
            }

            if (StopLossOption != null)
            {
                StopLossOption.Quantity = quantity;
            }
        }

        private void CreatePositionPOAndSubscribe()
        {
            _positionPO = _mapper.Map<IPositionPO>(TransactionResult);
            // Subscribed right away. OnAttachEvents and OnDetachEvents later toggle the same
            // object.
            _positionPO?.Subscribe();
        }

        private void AutoRolloverOptionChanged(object sender, OptionChangedEventArgs e)
        {
            // Auto-rollover toggles change whether the update can run and the dirty state, so both
            // are re-raised.
            RaisePropertyChanged(() => CanExecuteUpdate).FireAndForget();
            RaisePropertyChanged(() => IsDirty).FireAndForget();
        }

        private void AssociatedPositionPOOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to AssociatedQuantity are forwarded to the option quantities.
            if (e.PropertyName == nameof(AssociatedPositionsPO.AssociatedQuantity))
            {
                SetQuantityForOptions(AssociatedPositionsPO.AssociatedQuantity.Value);
            }
        }

        private async Task ShowNotificationConfirmationIfRequired()
        {
            if (_notificationConfirmationShown)
            {
                return;
            }

            _notificationConfirmationShown = true;

            await _tradeAndOrderNotificationConfirmationTriggerAction
                .ExecuteGuarded(Mobile.Core.Enums.PushNotifications.NotificationConfirmationSource.TradeConfirmation);
        }

        /// <summary>
        /// NFA users use the associated quantity and others use Quantity. A missing value becomes
        /// 0.
        /// </summary>
        private decimal GetQuantity() =>
            (IsNfaUser ? AssociatedPositionsPO.AssociatedQuantity?.Value : Quantity) ?? 0;
        #endregion

        /// <summary>
        /// Stop order first, then take profit. Null orders are skipped, so the list holds 0 to 2
        /// items, all tagged with the same order id and type.
        /// </summary>
        protected static List<IChartOrder> GetChartStopLossTakeProfit(
            OrderV2Type? orderType,
            long orderId,
            IOrder stopLimit,
            IOrder takeProfit)
        {
            var chartOrders = new List<IChartOrder>();
            if (stopLimit != null)
            {
                chartOrders.Add(stopLimit.ToChartOrder(orderId, orderType));
            }

            if (takeProfit != null)
            {
                chartOrders.Add(takeProfit.ToChartOrder(orderId, orderType));
            }

            return chartOrders;
        }
    }
}
