/*
 * Presentation object for a cash-equity market order, where the quantity is entered either as a
 * number of shares or as a notional value in the account currency. The chosen mode is read from
 * storage at construction and written back on every change; a change also clears the share
 * estimate and the order summary. In notional mode, RequestV2Simulation first turns the amount
 * into an estimated share count, then sends a simulation tagged with a new SimulationTransactionId
 * and sets a waiting flag that blocks CanPlaceOrder. CalculateOrderSummary fills the costs and
 * clears that flag once an inactive simulated-order change with the matching id arrives.
 * PlaceOrder always sends a share quantity under a new transaction id, maps the outcome to
 * successful, business error or fatal error, and tracks analytics only on success.
 */
using System;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Base;
using SOLRIRO.TradeTicketV2.Application.Storage;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2;
using Direction = FenvaRex.Domain.Enums.Direction;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects;

public class TradeTicketCashEquityMarketOrderPO : TradeTicketCashEquityOrderTypePOBase, Interfaces.ITradeTicketCashEquityMarketOrderPO
{
    private readonly IPlaceTradeV2Action _placeTradeV2Action;
    private readonly int _accountCurrencyDecimalPlaces;
    private readonly string _accountCurrency;
    private readonly ICashEquityOrderSummaryV2Factory _orderSummaryFactory;
    private readonly IRequestV2SimulationOnMarketOrderAction _requestV2SimulationOnMarketOrderAction;
    private readonly IGetEstimatedQuantityAction _getEstimatedQuantityAction;
    private readonly IMarketWorkingHoursPOFactory _marketWorkingHoursPOFactory;
    private readonly ITradeTicketV2Storage _storage;
    private readonly IAnalyticsService _analyticsService;
    /// <summary>
    /// Decimal places for share-count input, taken from the market once in the constructor;
    /// notional input uses the account currency's digits instead.
    /// </summary>
    private readonly int _quantityDecimalPlacesForNumberOfShares;

    /// <summary>
    /// Quantity input mode; it starts from storage and is written back on each change, so a later
    /// instance built with the same storage starts in the same mode.
    /// </summary>
    private MarketOrderQuantityType _currentSegment;
    /// <summary>
    /// Share count derived from the notional amount by UpdateEstimatedQuantity; 0 when no estimate
    /// was returned and after a mode switch. In notional mode this is the quantity sent to
    /// simulation and placement.
    /// </summary>
    private decimal _estimatedQuantity;
    /// <summary>
    /// True from sending a simulation until its summary arrives, the response is FatalError, or a
    /// request is skipped; while true, CanPlaceOrder returns false.
    /// </summary>
    private bool _isWaitingForOrderSummaryUpdate;
    private IMarketWorkingHoursPO _marketWorkingHoursPO;
    /// <summary>
    /// Copy of the entered amount, taken only when an estimate is requested; in notional mode
    /// Quantity returns this value.
    /// </summary>
    private decimal? _notionalValue;

    public TradeTicketCashEquityMarketOrderPO(string title,
        IMarket market,
        ICurrencyRepository currencyRepository,
        IPlaceTradeV2Action placeTradeV2Action,
        IRequestV2SimulationOnMarketOrderAction requestV2SimulationOnMarketOrderAction,
        IGetEstimatedQuantityAction getEstimatedQuantityAction,
        ICashEquityOrderSummaryV2POFactory orderSummaryPOFactory,
        ICashEquityOrderSummaryV2Factory orderSummaryFactory,
        IMarketWorkingHoursPOFactory marketWorkingHoursPOFactory,
        ITradeTicketV2Storage storage,
        IAnalyticsService analyticsService,
        bool selected = false)
        : base(title, orderSummaryPOFactory, selected)
    {
        // The market is used here only to read its quantity decimal places; methods take their
        // market as a parameter.
        market.NotNull();
        _placeTradeV2Action = placeTradeV2Action.NotNull();
        _currentSegment = storage.MarketOrderQuantityType;
        _quantityDecimalPlacesForNumberOfShares = market.QuantityDecimalPlaces;
        currencyRepository.NotNull();
        // The account currency supplies both the symbol in the notional segment title and the
        // decimal places for notional quantities.
        var account = currencyRepository.FindAccountCurrency();
        _accountCurrency = account.Symbol;
        _accountCurrencyDecimalPlaces = account.DecimalDigits;
        _requestV2SimulationOnMarketOrderAction = requestV2SimulationOnMarketOrderAction.NotNull();
        _getEstimatedQuantityAction = getEstimatedQuantityAction;
        _orderSummaryFactory = orderSummaryFactory.NotNull();
        _marketWorkingHoursPOFactory = marketWorkingHoursPOFactory.NotNull();
        _storage = storage;
        _analyticsService = analyticsService;

        MarketOrderQuantityTypeDictionary = [];

        // The loop produces one localized title per enum value; the notional title embeds the
        // account currency symbol, so _accountCurrency must be set before this loop runs.
        foreach (MarketOrderQuantityType item in Enum.GetValues(typeof(MarketOrderQuantityType)))
        {
            MarketOrderQuantityTypeDictionary[item] = GetSegmentTitle(item);
        }

        _estimatedQuantity = 0;
    }

    public override TransactionTypeV2 TransactionType => TransactionTypeV2.CashEquityMarket;

    /// <summary>
    /// In share mode this is the base quantity as entered; in notional mode it is _notionalValue,
    /// which changes only when UpdateEstimatedQuantity runs.
    /// </summary>
    public override decimal? Quantity => CurrentSegment != MarketOrderQuantityType.NumberOfShares ? _notionalValue : base.Quantity;

    public string QuantityPlaceholder => CurrentSegment != MarketOrderQuantityType.NumberOfShares
        ? LocalizationProvider.GetText("TradeTicketMarketOrderPO_QuantityPlaceholderValue")
        : LocalizationProvider.GetText("TradeTicketV2_NumberOfSharesPlaceholder");

    public MarketOrderQuantityType CurrentSegment
    {
        get => _currentSegment;
        set
        {
            // Setting the current value again does nothing, so no storage write, summary reset or
            // notifications happen.
            if (_currentSegment == value)
                return;

            _currentSegment = value;
            RaisePropertyChanged(nameof(Quantity));
            RaisePropertyChanged(nameof(QuantityPlaceholder));
            RaisePropertyChanged(nameof(QuantityDecimalPlaces));
            RaisePropertyChanged(nameof(CurrentSegment));

            // The old estimate and summary were computed in the other unit, so both are cleared
            // before QuantityHint is raised; the hint shows the reset values until a new
            // simulation arrives.
            _estimatedQuantity = 0;
            _storage.MarketOrderQuantityType = _currentSegment;
            OrderSummaryPO.Reset();
            RaisePropertyChanged("QuantityHint").FireAndForget();
        }
    }
    /// <summary>
    /// Example: with a two-digit account currency and a market allowing four quantity decimals,
    /// notional input accepts 2 decimals and share input accepts 4.
    /// </summary>
    public override int QuantityDecimalPlaces => CurrentSegment != MarketOrderQuantityType.NumberOfShares
        ? _accountCurrencyDecimalPlaces
        : _quantityDecimalPlacesForNumberOfShares;

    /// <summary>
    /// Trading by value is offered only when NonTradableMarketStatusPO is null.
    /// </summary>
    public bool IsTradeByValueAvailable => NonTradableMarketStatusPO == null;

    /// <summary>
    /// Filled once in the constructor with one localized title per MarketOrderQuantityType value.
    /// </summary>
    public System.Collections.Generic.Dictionary<Enum, string> MarketOrderQuantityTypeDictionary { get; }

    public IMarketWorkingHoursPO MarketWorkingHoursPO
    {
        get
        {
            return _marketWorkingHoursPO;
        }
        private set
        {
            // The equality check avoids a change notification when the same instance is set again.
            if (Equals(_marketWorkingHoursPO, value))
                return;

            _marketWorkingHoursPO = value;
            RaisePropertyChanged(nameof(MarketWorkingHoursPO));
        }
    }
    /// <summary>
    /// Unlike the limit and stop tickets, StaticBet is not in this list.
    /// </summary>
    public override MarketStatusSummary[] TradeableMarketStatuses => [MarketStatusSummary.Tradable, MarketStatusSummary.OnlineAndAvailable, MarketStatusSummary.OnlineButNoPriceAvailable];

    public void SetupMarketWorkingHours(IMarket market)
    {
        // The previous working-hours object is disposed before it is replaced.
        MarketWorkingHoursPO?.Dispose();
        MarketWorkingHoursPO = _marketWorkingHoursPOFactory.Create(market);
    }
    public override bool CanPlaceOrder(MarketStatusSummary marketStatusSummary, Direction direction)
    {
        // Besides the base checks, this blocks placing while a requested simulation has neither
        // produced its summary nor failed.
        return base.CanPlaceOrder(marketStatusSummary, direction) && !_isWaitingForOrderSummaryUpdate;
    }

    public async Task<IPlaceOrderResponse> RequestV2Simulation(IMarket market, MarketStatusSummary marketStatusSummary, Direction direction, bool forceRequest = false)
    {
        // The estimate must be refreshed first in notional mode, because GetQuantity sends
        // _estimatedQuantity to the simulation.
        if (CurrentSegment == MarketOrderQuantityType.NotionalValue)
        {
            await UpdateEstimatedQuantity(market, direction);
        }

        // forceRequest bypasses only the base status and direction checks done by
        // CanRequestSimulation.
        if (CanRequestSimulation(marketStatusSummary, direction) || forceRequest)
        {
            return await DoRequestV2Simulation(market, direction);
        }
        // When no simulation is sent, the summary is cleared and the waiting flag dropped;
        // otherwise an earlier request could leave CanPlaceOrder blocked. Callers then receive
        // null.
        OrderSummaryPO.Reset();
        _isWaitingForOrderSummaryUpdate = false;
        RaisePropertyChanged("QuantityHint").FireAndForget();
        return null;
    }

    public override TransactionTypeWithDirectionV2 GetTransactionTypeWithDirection(Direction direction)
    {
        return direction switch
        {
            Direction.Sell => TransactionTypeWithDirectionV2.CashEquityMarketSell,
            Direction.Buy => TransactionTypeWithDirectionV2.CashEquityMarketBuy,
            _ => TransactionTypeWithDirectionV2.None
        };
    }

    public override async Task<Models.IPlaceOrderV2ExecutionResult> PlaceOrder(IMarket market, Direction direction)
    {
        // A fresh id for each placement attempt, kept on OrderTransactionId.
        OrderTransactionId = Guid.NewGuid();

        // The value sent is always a share count: the entered shares, or the notional estimate,
        // which is 0 if none was obtained.
        var parameter = new PlaceTradeV2ActionParams(
            transactionId: OrderTransactionId, market: market, direction: direction,
            quantity: GetQuantity().Value,
            amountType: CurrentSegment, orderSummary: OrderSummaryPO,
            transactionType: TransactionType);

        var placeResult = await _placeTradeV2Action.ExecuteGuarded(parameter);
        // A null result from the guarded action is reported as a fatal error with no response
        // attached.
        if (placeResult == null)
        {
            return new Models.PlaceOrderV2ExecutionResult(null, OrderV2ExecutionResult.FatalError);
        }

        // A response whose status is FatalError counts as a business error here, while a missing
        // response counts as fatal; every other status counts as successful.
        var result = placeResult.PlaceOrderResponse.PlaceOrderStatus == SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.PlaceOrderStatus.FatalError
            ? OrderV2ExecutionResult.BusinessError
            : OrderV2ExecutionResult.Successful;

        if (result == OrderV2ExecutionResult.Successful)
        {
            _analyticsService.TrackOrderPlaced(placeResult.Direction, market.MarketUnderlyingTypeName, market.Name);
        }

        return new Models.PlaceOrderV2ExecutionResult(placeResult, result);
    }

    public Task CalculateOrderSummary(IMarket market, OrderSimulatedV2Change data)
    {
        // Only the latest simulation's summary is used: changes that are not Inactive or carry
        // another transaction id are ignored, and the waiting flag stays set.
        if (data.StatusId != OrderStatus.Inactive || SimulationTransactionId != data.TransactionId)
        {
            return Task.CompletedTask;
        }

        var parameter = new CreateCashEquityOrderSummaryV2ActionParameter(data.FxConversion, data.Commission, data.Tax, data.OrderValue, data.TotalValue, market, data.OrderDirectionId);
        var orderSummary = _orderSummaryFactory.Create(parameter);

        // Once the costs are applied, placing is unblocked and the hint is raised again so it
        // shows the new value of shares.
        OrderSummaryPO.UpdateCosts(orderSummary, true, true);
        _isWaitingForOrderSummaryUpdate = false;
        RaisePropertyChanged("QuantityHint").FireAndForget();

        return Task.CompletedTask;
    }

    protected override string GetQuantityHint()
    {
        // Example: in notional mode with an estimate of 12.5 shares, the hint is the
        // estimated-quantity line, a newline, then the estimated-value line; in share mode it is
        // the value line alone.
        var valueOfShares = LocalizationProvider.GetText("TradeTicketMarketOrderPO_EstimatedValue", OrderSummaryPO.ValueOfShares);

        if (CurrentSegment == MarketOrderQuantityType.NumberOfShares)
        {
            return valueOfShares;
        }

        var numberOfShares = LocalizationProvider.GetText("TradeTicketMarketOrderPO_EstimatedQuantity", _estimatedQuantity);
        return numberOfShares + Environment.NewLine + valueOfShares;
    }

    /// <summary>
    /// Maps the input mode to the share quantity the server receives: the entered count for shares,
    /// the estimate for notional.
    /// </summary>
    private decimal? GetQuantity()
    {
        switch (CurrentSegment)
        {
            case MarketOrderQuantityType.NumberOfShares:
                return Quantity;
            case MarketOrderQuantityType.NotionalValue:
                return _estimatedQuantity;
            default:
                throw new NotImplementedException("Unexpected value of CurrentSegment");// Should never happen
        }
    }

    private async Task<IPlaceOrderResponse> DoRequestV2Simulation(IMarket market, Direction direction)
    {
        // The flag is set before the await, so CanPlaceOrder is blocked while the request is in
        // flight.
        _isWaitingForOrderSummaryUpdate = true;
        // A new id makes CalculateOrderSummary ignore summaries belonging to earlier simulations.
        SimulationTransactionId = Guid.NewGuid();

        var actionParameter = new RequestV2SimulationMarketOrderParams(
            market, direction, GetQuantity(),SimulationTransactionId.Value
       );

        var response = await _requestV2SimulationOnMarketOrderAction.ExecuteGuarded(actionParameter);
        // A null response is replaced by a FatalError response, so this method never returns null.
        // The flag is then cleared here, because otherwise only CalculateOrderSummary or a skipped
        // request would clear it.
        response ??= new PlaceOrderResponse(null, SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.PlaceOrderStatus.FatalError, null);
        if (response.PlaceOrderStatus == SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.PlaceOrderStatus.FatalError)
        {
            _isWaitingForOrderSummaryUpdate = false;
        }
        return response;
    }

    private string GetSegmentTitle(MarketOrderQuantityType segment)
    {
        return segment == MarketOrderQuantityType.NumberOfShares
            ? LocalizationProvider.GetText("MarketOrderQuantityType_NumberOfShares")
            : LocalizationProvider.GetText("MarketOrderQuantityType_NotionalValue", _accountCurrency);
    }

    /// <summary>
    /// This omits the waiting-flag condition that CanPlaceOrder adds, so a new simulation can be
    /// requested while another is still pending.
    /// </summary>
    private bool CanRequestSimulation(MarketStatusSummary marketStatusSummary, Direction direction)
    {
        return base.CanPlaceOrder(marketStatusSummary, direction);
    }

    private async Task UpdateEstimatedQuantity(IMarket market, Direction direction)
    {
        // This reads base.Quantity, because in notional mode the Quantity override returns
        // _notionalValue itself. A null estimate from the action becomes 0.
        _notionalValue = base.Quantity;
        var parameter = new GetEstimatedQuantityActionParam(_notionalValue, market, direction);
        var notionalValue = await _getEstimatedQuantityAction.ExecuteGuarded(parameter);
        _estimatedQuantity = notionalValue.GetValueOrDefault();
    }
}
