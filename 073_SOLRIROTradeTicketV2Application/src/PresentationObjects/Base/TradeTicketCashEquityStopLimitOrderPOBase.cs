/*
 * Backs a stop-limit order ticket for cash equities. Setting Price re-runs validation and raises
 * the error properties. A simulation request stamps a fresh SimulationTransactionId and sets a
 * waiting flag that blocks placing until CalculateOrderSummary receives the matching pending
 * change and fills the summary costs. Place, update and cancel each build a parameter object from
 * the ticket or the order and run the matching action through ExecuteGuarded, and successful
 * placements go to analytics. The constructor subscribes to the expiry option, so Dispose must be
 * called to unhook it.
 */
using System.ComponentModel;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FluentValidation;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Values;
using SOLRIRO.TradeTicket.Shared.Factories;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Base;

public abstract class TradeTicketCashEquityStopLimitOrderPOBase : TradeTicketCashEquityOrderTypePOBase, ITradeTicketCashEquityStopLimitOrderPOBase
{
    /// <summary>
    /// Passed to the expiry option factory as expiryPeriodInDays.
    /// </summary>
    private const int DefaultExpiryPeriod = 30;

    private readonly IPlaceStopLimitOrderV2Action _placeStopLimitOrderV2Action;
    private readonly IUpdateStopLimitOrderV2Action _updateStopLimitOrderV2Action;
    private readonly ICancelStopLimitOrderV2Action _cancelStopLimitOrderV2Action;
    private readonly IValidator _validator;
    private readonly IRequestV2SimulationStopLimitOrderAction _requestV2SimulationStopLimitOrderAction;
    private readonly ICashEquityOrderSummaryV2Factory _orderSummaryFactory;
    private readonly IAnalyticsService _analyticsService;

    /// <summary>
    /// The setter has no equality check, so assigning the same value still re-validates. Its order
    /// is store, notify, validate (which raises PriceError and QuantityError), then notify
    /// PriceDecimalPlaces.
    /// </summary>
    [DecimalForceSetValueAttribute]
    public decimal? Price
    {
        get => _price;
        set
        {
            _price = value;
            RaisePropertyChanged(nameof(Price));
            Validate();
            RaisePropertyChanged(nameof(PriceDecimalPlaces));
        }
    }

    /// <summary>
    /// This is null when ValidationErrors is null. Callers test it with IsNullOrEmpty, so null and
    /// empty both mean no price error.
    /// </summary>
    public string PriceError => ValidationErrors?.GetMessage(nameof(Price));

    public string OrderExpirationTypeOptionError => OrderExpirationTypeOption.Error;

    public override decimal? Quantity
    {
        get => base.Quantity;
        set
        {
            base.Quantity = value;
            Validate();
        }
    }
    
    public int PriceDecimalPlaces
    {
        get => _priceDecimalPlaces;
        private set
        {
            // The equality check suppresses redundant change notifications when Initialize passes
            // the current value.
            if (_priceDecimalPlaces == value)
                return;

            _priceDecimalPlaces = value;
            RaisePropertyChanged(nameof(PriceDecimalPlaces));
        }
    }

    public IOrderExpirationTypeOption OrderExpirationTypeOption { get; }

    private decimal? _price;
    /// <summary>
    /// This is true from the moment a simulation is sent until a matching simulated change arrives,
    /// the request is rejected, or the simulation is skipped. CanPlaceOrder returns false while it
    /// is set.
    /// </summary>
    private bool _isWaitingForOrderSummaryUpdate;
    private int _priceDecimalPlaces;

    protected TradeTicketCashEquityStopLimitOrderPOBase(
        string title,
        IOrderExpirationTypeOptionFactory orderExpirationTypeOptionFactory,
        IValidatorFactory<IStopLimitCashEquityProperties> validatorFactory,
        IPlaceStopLimitOrderV2Action placeStopLimitOrderV2Action,
        IUpdateStopLimitOrderV2Action updateStopLimitOrderV2Action,
        ICancelStopLimitOrderV2Action cancelStopLimitOrderV2Action,
        IRequestV2SimulationStopLimitOrderAction requestV2SimulationStopLimitOrderAction,
        ICashEquityOrderSummaryV2POFactory orderSummaryPOFactory,
        ICashEquityOrderSummaryV2Factory orderSummaryFactory,
        IAnalyticsService analyticsService,
        bool selected = false)
        : base(
            title,
            orderSummaryPOFactory,
            selected)
    {
        // Only the place action gets the trade-ticket invocation origin attached; update and
        // cancel are stored as given.
        _placeStopLimitOrderV2Action = placeStopLimitOrderV2Action.NotNull(nameof(placeStopLimitOrderV2Action)).AttachInvocationOrigin(InvocationOrigin.TradeTicket);
        _updateStopLimitOrderV2Action = updateStopLimitOrderV2Action.NotNull(nameof(updateStopLimitOrderV2Action));
        _cancelStopLimitOrderV2Action = cancelStopLimitOrderV2Action.NotNull(nameof(cancelStopLimitOrderV2Action));
        _validator = validatorFactory.NotNull(nameof(validatorFactory)).Create(this);
        _requestV2SimulationStopLimitOrderAction =
            requestV2SimulationStopLimitOrderAction.NotNull(nameof(requestV2SimulationStopLimitOrderAction));
        _orderSummaryFactory = orderSummaryFactory.NotNull(nameof(orderSummaryFactory));
        _analyticsService = analyticsService;

        // The return value is discarded here, so this line only performs the null check before the
        // factory is used below.
        orderExpirationTypeOptionFactory.NotNull(nameof(orderExpirationTypeOptionFactory));
        // The expiry option defaults to Cancelled and gives each applicability a footer label key.
        OrderExpirationTypeOption = orderExpirationTypeOptionFactory
            .CreateWithCancelledAndDayAndTimeOptions(
                OrderApplicability.Cancelled,
                "ExpiryOptionsTitleForCEUser",
                expiryDateTimeUtc: null,
                maximumDaysToExpiry: DefaultExpiryPeriod,
                footerNoteKeys: new Dictionary<OrderApplicability, string>()
                {
                    { OrderApplicability.Cancelled, "OrderExpiryCancelledOptionLabel"},
                    { OrderApplicability.Day, "OrderExpiryDayEndOptionLabel"},
                    { OrderApplicability.Gtd, "OrderExpiryTillDateOptionLabel"},
                });

        // This handler is removed in Dispose(bool).
        OrderExpirationTypeOption.PropertyChanged += OrderExpirationTypeOptionOnPropertyChanged;
    }

    public override void ResetDataAfterCancellingFromChart()
    {
        // Going through the setter re-runs validation, so PriceError reflects the cleared price.
        Price = null;
    }

    public void UpdateOrderExpirationTypeOption(OrderApplicability expiryType, DateTime? expiryDateTimeUtc)
    {
        // Any PropertyChanged the option raises here reaches
        // OrderExpirationTypeOptionOnPropertyChanged, which re-validates the option.
        OrderExpirationTypeOption.ExpiryType = expiryType;
        OrderExpirationTypeOption.ExpiryDateTimeUtc = expiryDateTimeUtc;
    }

    public void Initialize(int priceDecimalPlaces, int quantityDecimalPlaces)
    {
        PriceDecimalPlaces = priceDecimalPlaces;
        QuantityDecimalPlaces = quantityDecimalPlaces;
    }

    public Task<IPlaceOrderResponse> RequestV2Simulation(IMarket market, MarketStatusSummary marketStatusSummary,
        Direction direction, bool forceRequest = false)
    {
        // CanRequestSimulation is evaluated first even when forceRequest is true, and forceRequest
        // bypasses its result.
        if (CanRequestSimulation(marketStatusSummary, direction) || forceRequest)
        {
            return DoRequestV2Simulation(market, direction);
        }

        // When the simulation is skipped, the summary is cleared and the waiting flag is reset, so
        // stale costs are not shown and placing is not left blocked. The method then returns a
        // completed task with null.
        OrderSummaryPO.Reset();
        _isWaitingForOrderSummaryUpdate = false;
        RaisePropertyChanged(nameof(QuantityHint)).FireAndForget();

        return Task.FromResult<IPlaceOrderResponse>(null);
    }

    public override async Task<IPlaceOrderV2ExecutionResult> PlaceOrder(IMarket market, Direction direction)
    {
        // Each placement attempt gets its own transaction id, which is also stored on the ticket.
        OrderTransactionId = Guid.NewGuid();

        // Quantity!.Value and Price!.Value throw InvalidOperationException when either is null.
        // CanPlaceOrder requires Price.HasValue, so it should be checked first.
        var params1 = new PlaceStopLimitOrderV2ActionParams(
            OrderTransactionId,
            market,
            direction,
            Quantity!.Value,
            Price!.Value,
            OrderExpirationTypeOption.ExpiryType,
            TransactionType,
            OrderExpirationTypeOption.ExpiryDateTimeUtc,
            OrderSummaryPO);
        
        var response = await _placeStopLimitOrderV2Action.ExecuteGuarded(params1);

        if (response == null)
        {
            // A null response is reported as Error, with no response attached.
            return new PlaceOrderV2ExecutionResult(null, OrderV2ExecutionResult.Error);
        }

        // Only a Rejected status maps to Rejected; every other status counts as Success.
        var executionResult = response.PlaceOrderResponse.PlaceOrderStatus == PlaceOrderStatus.Rejected
            ? OrderV2ExecutionResult.Rejected
            : OrderV2ExecutionResult.Success;
        
        if (executionResult == OrderV2ExecutionResult.Success)
        {
            // Analytics records only successful real placements, with isSimulatedOrder false.
            _analyticsService.TrackOrderPlaced(response.Direction, market.MarketUnderlyingTypeName, market.Name, isSimulatedOrder: false);
        }

        return new PlaceOrderV2ExecutionResult(response, executionResult);
    }

    public Task<IPlaceOrderV2Response?> UpdateOrder(IOrder order)
    {
        // The ticket supplies the new quantity, price and expiry. The order supplies its id,
        // market, transaction id and direction, and TransactionId!.Value throws if the order has
        // none.
        var params1 = new UpdateStopLimitOrderV2ActionParams(
            order.OrderId,
            order.Market,
            Quantity!.Value,
            Price!.Value,
            OrderExpirationTypeOption.ExpiryType,
            OrderExpirationTypeOption.ExpiryDateTimeUtc,
            order.TransactionId!.Value,
            order.Direction);

        return _updateStopLimitOrderV2Action.ExecuteGuarded(params1);
    }

    public Task<IPlaceOrderV2Response?> CancelOrder(IOrder order)
    {
        // Every value comes from the existing order rather than the ticket, including its
        // TriggerPrice. Any of the three forced .Value reads throws if that field is null.
        var params1 = new CancelStopLimitOrderV2ActionParams (
            new OrderId(order.OrderId),
            order.Market.Id,
            order.TransactionId!.Value,
            order.Direction,
            order.Type,
            order.Quantity!.Value,
            order.TriggerPrice!.Value);

        return _cancelStopLimitOrderV2Action.ExecuteGuarded(params1);
    }

    public override bool CanPlaceOrder(MarketStatusSummary marketStatusSummary, Direction direction)
    {
        // Beyond the base checks, placing needs a valid price, no simulation still pending, and no
        // expiry error.
        return base.CanPlaceOrder(marketStatusSummary, direction)
               && Price.HasValue
               && string.IsNullOrEmpty(PriceError)
               && !_isWaitingForOrderSummaryUpdate
               && string.IsNullOrEmpty(OrderExpirationTypeOptionError);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Any direction other than Buy or Sell maps to Unknown.
    /// </summary>
    public override TransactionTypeWithDirectionV2 GetTransactionTypeWithDirection(Direction direction) =>
        direction switch
        {
            Direction.Buy => TransactionTypeWithDirectionV2.StopLimitBuy,
            Direction.Sell => TransactionTypeWithDirectionV2.StopLimitSell,
            _ => TransactionTypeWithDirectionV2.Unknown
        };

    public Task CalculateOrderSummary(IMarket market, global::FenvaRex.Domain.ChangesNotifications.OrderSimulatedV2Change data)
    {
        // This ignores non-pending changes and changes from superseded simulations. For example,
        // if a price edit sends simulation A and a second edit sends B, A's change arrives while
        // SimulationTransactionId is B, so it is dropped and the flag stays set until B's change
        // arrives.
        if (data.StatusId != OrderStatus.Pending || SimulationTransactionId != data.TransactionId)
        {
            return Task.CompletedTask;
        }

        var parameter = new CreateCashEquityOrderSummaryV2ActionParameter(data.FxConversion, data.Commission, data.Tax,
            data.OrderValue, data.TotalValue, market, data.OrderDirectionId);
        var orderSummary = _orderSummaryFactory.Create(parameter);

        // Only the costs are updated, from a summary the factory builds out of the change's fx,
        // commission, tax and value figures.
        OrderSummaryPO.UpdateCosts(orderSummary);

        _isWaitingForOrderSummaryUpdate = false;
        // The quantity hint is re-raised because it displays OrderSummaryPO.ValueOfShares, which
        // has just changed. The notification is not awaited.
        RaisePropertyChanged(nameof(QuantityHint)).FireAndForget();

        return Task.CompletedTask;
    }

    protected override string GetQuantityHint()
    {
        // The hint is formatted from the summary's ValueOfShares, so it follows each simulation
        // result.
        return LocalizationProvider.GetText(nameof(SOLRIRO.TradeTicketV2.Application.Resources.Labels.TradeTicketMarketOrderPO_EstimatedValue), OrderSummaryPO.ValueOfShares);
    }

    protected virtual void Dispose(bool disposing)
    {
        // When disposing is false, nothing is released, and the event subscription is left in
        // place.
        if (!disposing)
        {
            return;
        }

        OrderExpirationTypeOption.PropertyChanged -= OrderExpirationTypeOptionOnPropertyChanged;
        (OrderExpirationTypeOption as IDisposable)?.Dispose();
    }

    private async Task<IPlaceOrderResponse> DoRequestV2Simulation(IMarket market, Direction direction)
    {
        // The flag is set before the await, so CanPlaceOrder is already false while the request is
        // in flight.
        _isWaitingForOrderSummaryUpdate = true;

        // A new id supersedes any earlier simulation, so late results for the older id are ignored
        // in CalculateOrderSummary.
        SimulationTransactionId = Guid.NewGuid();

        // Quantity and Price are passed as nullable, so a forced request can carry nulls.
        var parameters = new RequestV2SimulationStopLimitOrderParams(
            market,
            direction,
            Quantity,
            Price,
            TransactionType,
            SimulationTransactionId.Value);

        var response = await _requestV2SimulationStopLimitOrderAction.ExecuteGuarded(parameters);
        // A null response is replaced with a Rejected PlaceOrderResponse, so callers always get an
        // object back.
        var po = response ?? new PlaceOrderResponse(null, PlaceOrderStatus.Rejected);

        if (po.PlaceOrderStatus == PlaceOrderStatus.Rejected)
        {
            // A rejected simulation clears the flag, so placing is not blocked waiting for its
            // summary; any other status keeps the flag set until CalculateOrderSummary matches the
            // result.
            _isWaitingForOrderSummaryUpdate = false;
        }

        return po;
    }

    private void Validate()
    {
        // The validator was created for this instance, so it validates the current property
        // values.
        var validationContext = new ValidationContext<IStopLimitCashEquityProperties>(this);
        var results = _validator.Validate(validationContext);
        // Each run replaces the previous error list rather than merging into it.
        ValidationErrors = results.Errors;

        RaisePropertyChanged(nameof(PriceError));
        // QuantityError is raised as well, because one validation pass covers both fields.
        RaisePropertyChanged(nameof(QuantityError));
    }

    private void OrderExpirationTypeOptionOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The option is re-validated on any of its property changes, including the two assignments
        // in UpdateOrderExpirationTypeOption.
        OrderExpirationTypeOption.Validate();
        RaisePropertyChanged(nameof(OrderExpirationTypeOptionError));
    }

    private bool CanRequestSimulation(MarketStatusSummary marketStatusSummary, Direction direction)
    {
        // This is CanPlaceOrder without the waiting flag and expiry checks. A new simulation can
        // therefore be requested while one is pending or while the expiry is invalid.
        return base.CanPlaceOrder(marketStatusSummary, direction)
               && Price.HasValue
               && string.IsNullOrEmpty(PriceError);
    }
}
