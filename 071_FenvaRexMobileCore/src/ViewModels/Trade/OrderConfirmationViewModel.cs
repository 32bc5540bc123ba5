/*
 * Presents the confirmation screen for a placed order. It wraps the returned order in a
 * presentation object and builds editable take-profit, stop-loss and expiry options on top of the
 * base confirmation flow. PrepareBeforeAddingConfirmationItems maps and subscribes the order
 * presentation object, which the summary needs, before AddTradeConfirmationItems creates the
 * options and wires their change handlers. Take-profit and stop-loss edits go through
 * OnOptionChanged, which tracks stop-loss type switches. Expiry edits raise dirty and update
 * notifications and throttle a refresh of the item list. The view model is also its own chart data
 * source, giving the adapter the main order plus its stop and limit legs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Common.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.EventArguments;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Base;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Charts.DataAdapter.Extensions;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Shared.Abstractions.Values;
using SOLRIRO.TradeTicket.Shared.Actions;
using SOLRIRO.TradeTicket.Shared.Factories;
using State = FenvaRex.Mobile.Core.Enums.State;

namespace FenvaRex.Mobile.Core.ViewModels.Trade;

public class OrderConfirmationViewModel : ConfirmationViewModelBase<IOrder, IOrderPO>, IOrderConfirmationViewModel, IChartDataSource
{
	private readonly IOrderExpirationTypeOptionFactory _orderExpirationTypeOptionFactory;
	private readonly IThrottlingAction _throttlingForTransactionOptionChanged;
	private readonly ICustomSourceChartDataAdapter _chartDataAdapter;
	private readonly IMapper _mapper;
	private readonly TradeAndOrderNotificationConfirmationTriggerAction _tradeAndOrderNotificationConfirmationTriggerAction;

	private IOrderPO _orderPO;
	/// <summary>
	/// Guard so the notification prompt is triggered once per instance, although ViewResume can run
	/// many times.
	/// </summary>
	private bool _notificationConfirmationShown;

	/// <summary>
	/// Stop-loss type the order had when the options were built; OnOptionChanged compares against
	/// it to decide whether the existing stop leg is being replaced.
	/// </summary>
	private StopLossType _existingStopLossType;
	/// <summary>
	/// Last stop-loss type seen while editing, so a type switch clears the price values once per
	/// switch rather than on every change.
	/// </summary>
	private StopLossType _shouldClearStopLossType;
	/// <summary>
	/// Set only when the created stop-loss option carries an order id, meaning the order already
	/// had a stop leg.
	/// </summary>
	private bool _isEditingStopLoss;
	private IOrderExpirationTypeOption _expirationTypeOption;

    public OrderConfirmationViewModel(
        IUpdateStopLossTakeProfitOrderCommandBuilder updateCommandBuilder,
		ICloseImmediatelyCommandBuilder closeImmediatelyCommandBuilder,
        IViewTransactionResultsCommandBuilder viewTransactionResultsCommandBuilder,
		IOrderExpirationTypeOptionFactory orderExpirationTypeOptionFactory,
		IRefreshContextCommandBuilder refreshContextCommandBuilder,
        IDirtyStateHandlingCommandBuilder<IEditOrderViewModel> dirtyStateHandlingCommandBuilder,
		IThrottlingAction throttlingForTransactionOptionChanged,
		ICustomSourceChartDataAdapter customSourceChartDataAdapter,
		IChartContainerPOFactory chartContainerPOFactory,
        TradeAndOrderNotificationConfirmationTriggerAction tradeAndOrderNotificationConfirmationTriggerAction,
        IMarketPriceObserver marketPriceObserver,
		IMapper mapper) : base(chartContainerPOFactory, marketPriceObserver)
	{
		_orderExpirationTypeOptionFactory = orderExpirationTypeOptionFactory;
		_throttlingForTransactionOptionChanged = throttlingForTransactionOptionChanged;
		_chartDataAdapter = customSourceChartDataAdapter;
        _tradeAndOrderNotificationConfirmationTriggerAction = tradeAndOrderNotificationConfirmationTriggerAction;
        _mapper = mapper;

        // Both commands come from the same dirty-state handling builder, each registering a pair
        // of command builders with this view model as data context and Hud as the action source.
        ViewTransactionResultsCommand = dirtyStateHandlingCommandBuilder
			.RegisterCommands(updateCommandBuilder, viewTransactionResultsCommandBuilder)
			.RegisterDataContext(this)
			.Build(ActionSource.Hud);
        DoneCommand = dirtyStateHandlingCommandBuilder
            .RegisterCommands(refreshContextCommandBuilder, closeImmediatelyCommandBuilder)
            .RegisterDataContext(this)
            .Build(ActionSource.Hud);
	}

	public override PortfolioScreen ResultsScreen => PortfolioScreen.Order;

	public IOrderExpirationTypeOption ExpirationTypeOption
    {
        get => _expirationTypeOption;
        private set
        {
            // The equality check skips the PropertyChanged notification when the same option is
            // assigned again.
            if (Equals(_expirationTypeOption, value))
                return;
            _expirationTypeOption = value;
            RaisePropertyChanged(nameof(ExpirationTypeOption));
        }
	}

	/// <summary>
	/// Yields null when there is no transaction result; a non-null result that does not implement
	/// IMarketHolder makes the cast throw.
	/// </summary>
	public IMarket Market => ((IMarketHolder) TransactionResultCasted)?.Market;

	public override decimal? Quantity => TransactionResultCasted.Quantity.Value;
	public bool IsHedgeSelected => false;

	public decimal? OrderPrice => TransactionResultCasted.TriggerPrice.Value;

	public State State => State.Pending;

	/// <summary>
	/// A null command yields false, so update is never allowed before the commands exist.
	/// </summary>
	public override bool CanExecuteUpdate => ViewTransactionResultsCommand?.CanExecute() ?? false;

	public override void OnAttachEvents()
	{
		base.OnAttachEvents();

		// The order presentation object is still null until preparation has run, hence the
		// null-conditional.
		_orderPO?.Subscribe();

		_chartDataAdapter.AttachObservers();
	}

	public override void OnDetachEvents()
	{
		_orderPO?.Unsubscribe();

		_chartDataAdapter.DetachObservers();

		base.OnDetachEvents();

		// OnAttachEvents does not re-add these handlers; AddTradeConfirmationItems and
		// InitializeOrderExpirationTypeOption are where they get subscribed.
		if (TakeProfitOption != null)
			TakeProfitOption.OptionChanged -= OnOptionChanged;

		if (StopLossOption != null)
			StopLossOption.OptionChanged -= OnOptionChanged;

        if (ExpirationTypeOption != null)
            ExpirationTypeOption.OptionChanged -= TransactionOptionChanged;
    }

	public override void ViewDestroy(bool viewFinishing = true)
	{
		base.ViewDestroy(viewFinishing);

        ExpirationTypeOption?.Dispose();

        // The throttling action belongs to this view model and is disposed along with the view.
        this._throttlingForTransactionOptionChanged.Dispose();
	}

	public void NotifyVolatileProperties()
	{

	}

	public override async Task Refresh()
	{
		// Option values are cleared first, so the base refresh starts from empty options instead
		// of earlier edits.
		TakeProfitOption?.ClearValues();
		StopLossOption?.ClearValues();
		ExpirationTypeOption?.ClearValues();

		await base.Refresh();
	}

	public override void ViewEnd()
	{
		base.ViewEnd();

		// ToList takes a snapshot of the subscriber items before UnsubscribeItems runs.
		UnsubscribeItems(TransactionConfirmationItems.OfType<ISubscriber>().ToList());
	}

	public override void ViewResume()
	{
		base.ViewResume();
		// Not awaited; the _notificationConfirmationShown flag keeps the prompt to a single run.
		ShowNotificationConfirmationIfRequired().FireAndForget();
	}

	/// <summary>
	/// Returns the shared empty list when there is no quantity. Otherwise it lists the stop leg,
	/// then the limit leg, with the main order appended last.
	/// </summary>
	public IList<IChartOrder> GetChartOrders()
	{
		var quantity = Quantity;
		if (!quantity.HasValue)
			return ChartData.EmptyOrders;

		var order = TransactionResult as IOrder;
		// The leg ids come from the original order's legs, not from the edited options, so the
		// main chart order still points at the existing legs.
		OrderId? stopOrderId = order.StopOrder != null ? new OrderId(order.StopOrder.OrderId) : null;
        OrderId? limitOrderId = order.LimitOrder != null ? new OrderId(order.LimitOrder.OrderId) : null;
        var stopOrder = GetOrder(StopLossOption!, order.StopOrder);
        var limitOrder = GetOrder(TakeProfitOption!, order.LimitOrder);

        var orders = GetChartStopLossTakeProfit(order.Type, order.OrderId, stopOrder, limitOrder);
        var mainOrder = new ChartOrder(
            OrderId,
            stopOrderId,
            limitOrderId,
            MarketPO.Id,
            MarketPO.Name,
            quantity.GetValueOrDefault(),
            Direction,
            order.TriggerPrice.Value,
            order.Type,
            null,
            order.OrderStatus);

        orders.Add(mainOrder);
		return orders;
	}

	public int GetMarketPrecision() => Market.GetPricePrecision();

	public IList<IChartPosition> GetChartPositions(Func<PositionId, Money?> pnlProvider)
	{
		// No positions are supplied, and pnlProvider is never called.
		return new List<IChartPosition>();
    }

    protected override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();
        // Orders show their take-profit and stop-loss lines on the chart and positions do not. The
        // adapter then takes this view model as its source.
        MarketChartViewModel.ShouldShowTakeProfitAndStopLossForOrders = true;
        MarketChartViewModel.ShouldShowTakeProfitAndStopLossForPositions = false;
        _chartDataAdapter.SetSource(this);
    }

	protected override void PrepareBeforeAddingConfirmationItems()
	{
		CreateOrderPOAndSubscribe();
		// The summary is built from _orderPO, so CreateOrderPOAndSubscribe must run first.
		TransactionSummaryPO = TransactionSummaryPOFactory.CreateForOrder(_orderPO);
	}

	protected override void AddTradeConfirmationItems()
	{
        TransactionConfirmationItems.Add(new DividerItemPO());

        // The old handler is removed before the option is replaced, so a rebuilt list neither
        // keeps the previous option calling back nor subscribes twice.
        if (TakeProfitOption != null)
			TakeProfitOption.OptionChanged -= OnOptionChanged;
		TakeProfitOption = TakeProfitTransactionOptionFactory.Create(Core.Enums.TransactionMode.Edit, Market, TransactionResultCasted);

		if (StopLossOption != null)
			StopLossOption.OptionChanged -= OnOptionChanged;
		StopLossOption = StopLossTransactionOptionFactory.Create(Core.Enums.TransactionMode.Edit, Market, TransactionResultCasted);

        // The current type is stored as both the original and the last-seen type, and edit
        // tracking is switched on.
        if (StopLossOption.OrderId.HasValue)
        {
            _existingStopLossType = StopLossOption.StopLossType;
            _shouldClearStopLossType = StopLossOption.StopLossType;
            _isEditingStopLoss = true;
        }

        SetTpSlTextVisibility();

        TakeProfitOption.OptionChanged += OnOptionChanged;
		StopLossOption.OptionChanged += OnOptionChanged;

        InitializeOrderExpirationTypeOption();

        // Quantity and trigger price are pushed into both options before Refresh, so the refresh
        // works with the order's figures.
        SetQuantityForOptions(TransactionResult?.Quantity.Value);
		SetOrderPriceForOptions(TransactionResultCasted?.TriggerPrice.Value);

        TakeProfitOption.Refresh();
        StopLossOption.Refresh();

        if (ShowTakeProfitStopLossOption)
		{
			TransactionConfirmationItems.Add(TakeProfitOption!);
			TransactionConfirmationItems.Add(StopLossOption!);
		}

        // The expiry option is listed only for advanced-ticket orders, although it is created
        // whenever a result exists.
        if (IsAdvancedTicket)
            TransactionConfirmationItems.Add(ExpirationTypeOption);
    }

    protected virtual void SetQuantityForOptions(decimal? value)
	{
		if (TakeProfitOption != null)
			TakeProfitOption.Quantity = value;
		if (StopLossOption != null)
			StopLossOption.Quantity = value;
	}

    protected override bool CheckIsDirty()
    {
        // Expiry edits count as dirty as well, alongside whatever the base class checks.
        return base.CheckIsDirty() ||
               (ExpirationTypeOption != null && ExpirationTypeOption.IsDirty);
    }

    protected override void OnTransactionOptionChanged()
	{
		// Only schedules a chart redraw; the adapter's source is this view model, which was set in
		// InitializeViewModel.
		_chartDataAdapter.ScheduleChartUpdate();
    }

    /// <summary>
    /// Example: an order has stop type A and the user picks B. The first block records B and clears
    /// the stop prices. The second block creates RemoveStopLossOption for the old leg with zero
    /// quantity and price, and drops the option's order id. Switching back to A restores the order
    /// id from RemoveStopLossOption and discards it.
    /// </summary>
    protected override void OnOptionChanged(object sender, OptionChangedEventArgs e)
    {
        if (_shouldClearStopLossType != StopLossOption.StopLossType && _isEditingStopLoss)
        {
            _shouldClearStopLossType = StopLossOption.StopLossType;
            StopLossOption.ClearPriceValues();
        }

        if (StopLossOption.StopLossType != _existingStopLossType)
        {
            RemoveStopLossOption = StopLossTransactionOptionFactory.Create(Core.Enums.TransactionMode.Edit, MarketPO.Market, _orderPO.Order);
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
    /// A properly filled-in option is mapped into an order and wins. An option that refers to this
    /// same leg but is deselected hides the leg by returning null. Otherwise the original leg is
    /// returned. Example: option OrderId 42, leg OrderId 42, Selected false and not filled in gives
    /// null.
    /// </summary>
    protected IOrder? GetOrder(ISelectableTransactionLimitOption option, IOrder? order)
    {
        bool IsCurrentOrderDisabled()
            => (long?)option?.OrderId == order?.OrderId && ((ISelectableTransactionOption?)option)?.Selected == false;

        if (option?.IsFilledInProperly ?? false)
            return _mapper.Map<ISelectableTransactionLimitOption, IOrder>(option);
        if (IsCurrentOrderDisabled())
            return null;

        return order;
    }

    private void RefreshItemsOnTransactionOptionChanged(object sender, string option)
    {
        // Only changes to Selected refresh the item row, the dirty flag and the Done command's
        // can-execute state; other option names are ignored.
        if (option == nameof(ISelectableTransactionOption.Selected) && sender is ISelectableTransactionOption item)
        {
            TransactionConfirmationItems.RefreshItem(item);
            RaisePropertyChanged(nameof(IsDirty));
            DoneCommand.RaiseCanExecuteChanged();
        }
    }

    private void CreateOrderPOAndSubscribe()
    {
        _orderPO = _mapper.Map<IOrderPO>(TransactionResult);
        // Guarded with ?. because the mapped object can be null.
        _orderPO?.Subscribe();
	}

	private void SetOrderPriceForOptions(decimal? value)
	{
		if (StopLossOption != null)
			StopLossOption.OrderPrice = value;
		if(TakeProfitOption != null)
			TakeProfitOption.OrderPrice = value;
	}

	private void InitializeOrderExpirationTypeOption()
	{
		// Without a result no expiry option is created, and ExpirationTypeOption keeps its
		// previous value.
		if (TransactionResultCasted == null)
			return;

		var expiryType = TransactionResultCasted.Applicability;
		var expiryDateTimeUtc = TransactionResultCasted.ExpiryDateTimeUtc;

		if (ExpirationTypeOption != null)
			ExpirationTypeOption.OptionChanged -= TransactionOptionChanged;

		ExpirationTypeOption =
			_orderExpirationTypeOptionFactory.CreateWithCancelledAndTimeOptions(expiryType, "GoodTillCanceledOrTime",
				expiryDateTimeUtc, false, Market?.IsDMA ?? false);
		ExpirationTypeOption.OptionChanged += TransactionOptionChanged;
		// Expiry type and time are assigned again after the handler is attached, on top of what
		// was passed to the factory.
		ExpirationTypeOption.ExpiryType = expiryType;
		ExpirationTypeOption.ExpiryDateTimeUtc = expiryDateTimeUtc;
	}

	private void TransactionOptionChanged(object sender, OptionChangedEventArgs e)
	{
        RaisePropertyChanged(nameof(CanExecuteUpdate)).FireAndForget();
        RaisePropertyChanged(nameof(IsDirty)).FireAndForget();
        // The refresh is throttled under a key built from the sender and option name, so a burst
        // of changes to one option leads to a single refresh.
        _throttlingForTransactionOptionChanged.Throttle(
			_throttlingForTransactionOptionChanged.GenerateStandardKey(sender, e.OptionName),
			() => RefreshItemsOnTransactionOptionChanged(sender, e.OptionName));
	}

	private async Task ShowNotificationConfirmationIfRequired()
	{
		if (_notificationConfirmationShown) return;
		// The flag is set before awaiting, so a ViewResume during the await does not start a
		// second prompt.
		_notificationConfirmationShown = true;
		await _tradeAndOrderNotificationConfirmationTriggerAction.ExecuteGuarded(NotificationConfirmationSource.
            OrderPlaced);
	}

	/// <summary>
	/// Each leg is tagged with the parent order id and type, and null legs are skipped. The list
	/// therefore holds zero to two items, and GetChartOrders appends the main order to it.
	/// </summary>
	protected static List<IChartOrder> GetChartStopLossTakeProfit(OrderV2Type? orderType, long orderId, IOrder? stopLimit, IOrder? takeProfit)
	{
		var list = new List<IChartOrder>();

		if (stopLimit != null)
			list.Add(stopLimit.ToChartOrder(orderId, orderType));

		if (takeProfit != null)
			list.Add(takeProfit.ToChartOrder(orderId, orderType));

		return list;
	}
}
