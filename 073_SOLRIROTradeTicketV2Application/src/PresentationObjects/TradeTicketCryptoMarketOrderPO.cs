/*
 * Drives crypto market-order entry on the trade ticket. The user enters either a coin quantity or
 * a value in account currency. Each change to Quantity re-runs the order summary calculation,
 * which stores the estimate in the other unit, updates OrderSummaryPO and revalidates.
 * CurrentSegment switches the unit, persists it to storage and restores the last amount typed for
 * that unit. Open positions load asynchronously at construction and supply the sellable quantity
 * used by hints, validation and a one-time sell prefill. PlaceOrder submits the current quantity
 * and segment; on an accepted order it records analytics and navigates to the confirmation screen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Markets.Contracts.Extensions;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Base;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Validators.ValidationProperties;
using SOLRIRO.TradeTicketV2.Application.Validators.ValidationProperties.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FluentValidation;
using SOLRIRO.TradeTicketV2.Application.Storage;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects;

public class TradeTicketCryptoMarketOrderPO : TradeTicketOrderTypePOBase, ITradeTicketCryptoMarketOrderPO
{
    /// <summary>
    /// Converted with TimeSpan.FromSeconds in PlaceOrder and handed to the place-trade action as
    /// its submit timeout.
    /// </summary>
    private const ushort SubmitOperationTimeoutInSeconds = 15;
    private readonly string _accountCurrency;
    private readonly IMarket _market;
    private readonly INavigateToCryptoTradeConfirmation _navigateToCryptoTradeConfirmation;
    private readonly IValidator _cryptoValidator;
    private readonly MarketDirectionSelectionPO _marketDirectionSelectionPO;
    private readonly ICalculateCryptoOrderSummaryAction _calculateOrderSummaryAction;
    private readonly IPlaceTradeV2Action _placeTradeV2Action;
    private readonly IAnalyticsService _analyticsService;
    private readonly ITradeTicketV2Storage _storage;

    #region private

    /// <summary>
    /// Backing value of Quantity, read as coins or as account-currency value depending on
    /// CurrentSegment.
    /// </summary>
    private decimal? _quantity;
    /// <summary>
    /// Total open-position quantity for this market. It stays 0 until
    /// InitializeOpenPositionsQuantity completes, so sell hints and validation see 0 before then.
    /// </summary>
    private decimal _availableQuantity;
    /// <summary>
    /// Coins estimated by the last summary computed in NotionalValue mode, while _estimatedValue
    /// comes from NumberOfShares mode; each keeps its previous value when the summary call returns
    /// null.
    /// </summary>
    private decimal _estimatedQuantity;
    /// <summary>
    /// Set by the first call of ShowOpenedPositionQuantityIfNecessary whatever its outcome, so only
    /// that first call can prefill the sell quantity.
    /// </summary>
    private bool _initialPositionWasShown;
    private Money _estimatedValue = Money.Empty;
    /// <summary>
    /// Funds passed in through UpdateTradeableFunds and fed to validation; Money.Empty until the
    /// first call.
    /// </summary>
    private Money _tradeableValue = Money.Empty;
    /// <summary>
    /// Last price given to CalculateOrderSummary. The Quantity setter reuses it, and the sell value
    /// hint multiplies its sell price.
    /// </summary>
    private MarketPrice _marketPrice = MarketPrice.Uninitialized();
    private MarketOrderQuantityType _currentSegment;
    /// <summary>
    /// Last non-zero amount entered for each unit, so switching CurrentSegment restores what was
    /// typed there; a 0 entry is stored as null and reads as empty after switching back.
    /// </summary>
    private decimal? _lastQuantity;
    private decimal? _lastValue;
    private IMarketStatusPO ps;

    #endregion

    public bool IsTradeByValueAvailable { get; }

    public Dictionary<Enum, string> MarketOrderQuantityTypeDictionary { get; }

    public ICryptoOrderSummaryV2PO OrderSummaryPO { get; }

    public override TransactionTypeV2 TransactionType => TransactionTypeV2.Trade;

    public MarketOrderQuantityType CurrentSegment
    {
        get => _currentSegment;
        set
        {
            // Assigning the same unit again is ignored, so storage is not rewritten and the amount
            // is not reset.
            if (_currentSegment == value)
                return; 
            
            _currentSegment = value;
            RaisePropertyChanged(() => QuantityPlaceholder);
            RaisePropertyChanged(() => QuantityHint);
            RaisePropertyChanged(() => CurrentSegment);
            _storage.MarketOrderQuantityType = _currentSegment;
            RaisePropertyChanged(() => QuantityDecimalPlaces);
            // Must run after _currentSegment changes, because it chooses _lastQuantity or
            // _lastValue by the new segment.
            UpdateQuantity();
        }
    }

    public string QuantityPlaceholder => CurrentSegment == MarketOrderQuantityType.NotionalValue
        ? LocalizationProvider.GetText("TradeTicketMarketOrderPO_QuantityPlaceholderValue")
        : LocalizationProvider.GetText("TradeTicketV2_QuantityPlaceholder");

    /// <summary>
    /// For Sell it shows the available quantity, or in NotionalValue mode that quantity's value at
    /// the sell price (0.5 coins at 40000 gives 20000 before trailing zeros are trimmed); any other
    /// segment value throws. For Buy in coin mode it shows the market minimum when WebMinSize is
    /// set, and otherwise an empty string.
    /// </summary>
    public string QuantityHint
    {
        get
        {
            if (_marketDirectionSelectionPO.Direction == Direction.Sell)
                switch (CurrentSegment)
                {
                    case MarketOrderQuantityType.NumberOfShares:
                        return string.Format(LocalizationProvider["CurrentPositionAvailableQuantityCryptoHint"],
                            _availableQuantity);
                    case MarketOrderQuantityType.NotionalValue:
                        return string.Format(LocalizationProvider["CurrentEstimatedValueCryptoHint"],
                            _accountCurrency, (_availableQuantity * _marketPrice.GetSellPrice()).TruncateTrailingZeros());
                    default:
                        throw new ArgumentOutOfRangeException();
                }

            if (_marketDirectionSelectionPO.Direction == Direction.Buy
                && CurrentSegment == MarketOrderQuantityType.NumberOfShares
                && _market.WebMinSize.HasValue)
                return string.Format(LocalizationProvider["MinimumFormat"],
                    _market.GetTruncatedMinSizeValue().FromDecimalToString());

            return string.Empty;
        }
    }

    public override string QuantityError => ValidationErrors?.GetMessage(nameof(Quantity));

    public int QuantityDecimalPlaces => _market.QuantityDecimalPlaces;

    /// <summary>
    /// Every assignment, even of an unchanged value, recalculates the summary with the stored
    /// price, records the amount as the last one for the current unit and refreshes the hint.
    /// </summary>
    public override decimal? Quantity
    {
        get => _quantity;
        set
        {
            _quantity = value;
            RaisePropertyChanged(() => Quantity);
            // CalculateOrderSummary is async void, so the setter returns before the summary and
            // validation are updated.
            CalculateOrderSummary(_marketPrice);
            if (CurrentSegment == MarketOrderQuantityType.NumberOfShares)
                _lastQuantity = _quantity == 0 ? null : _quantity;
            else
                _lastValue = _quantity == 0 ? null : _quantity;
            RaisePropertyChanged(() => QuantityHint);
        }
    }

    public IMarketStatusPO NonTradableMarketStatusPO
    {
        get => ps;
        set
        {
            // Notifies only when a different instance, by Equals, is assigned.
            if (Equals(ps, value))
            {
                return;
            }

            ps = value;
            RaisePropertyChanged(() => NonTradableMarketStatusPO);
        }
    }

    public TradeTicketCryptoMarketOrderPO(
        string title,
        MarketDirectionSelectionPO marketDirectionSelectionPO,
        IMarket market,
        IOpenPositionsPool openPositionsPool,
        ICurrencyRepository currencyRepository,
        ICryptoOrderSummaryV2POFactory orderSummaryPOFactory,
        ICalculateCryptoOrderSummaryAction calculateOrderSummaryAction,
        INavigateToCryptoTradeConfirmation navigateToCryptoTradeConfirmation,
        IValidatorFactory<ICryptoValidationProperties> cryptoValidatorFactory,
        IPlaceTradeV2Action placeTradeV2Action,
        IInterestingItemsRepository interestingItemsRepository,
        IAnalyticsService analyticsService,
        ITradeTicketV2Storage storage,
        bool selected = false) : base(title, selected)
    {
        _marketDirectionSelectionPO = marketDirectionSelectionPO.NotNull();
        _market = market;
        _navigateToCryptoTradeConfirmation = navigateToCryptoTradeConfirmation;
        _placeTradeV2Action = placeTradeV2Action.NotNull();
        _analyticsService = analyticsService.NotNull();
        _storage = storage;
        _calculateOrderSummaryAction = calculateOrderSummaryAction.NotNull().AttachActionSource();
        var accountCurrency = currencyRepository.NotNull().FindAccountCurrency();
        _accountCurrency = accountCurrency.Symbol;
        IsTradeByValueAvailable = interestingItemsRepository.NotNull().GetItemAsBool("NotionalTab");
        MarketOrderQuantityTypeDictionary = new Dictionary<Enum, string>();
        OrderSummaryPO = orderSummaryPOFactory.NotNull().Create();

        // Builds a title for every MarketOrderQuantityType value; the notional title includes the
        // account currency symbol.
        foreach (MarketOrderQuantityType segment in Enum.GetValues(typeof(MarketOrderQuantityType)))
            MarketOrderQuantityTypeDictionary[segment] = GetSegmentTitle(segment);

        // The validator is built from a snapshot of the initial state; Validate later passes fresh
        // snapshots through a new ValidationContext.
        _cryptoValidator = cryptoValidatorFactory.NotNull().Create(CreateValidationProperties());
        // Not awaited, so the constructor returns with _availableQuantity at 0. The sell prefill
        // happens when the positions arrive, provided no earlier call has already used up the
        // one-time flag.
        InitializeOpenPositionsQuantity(openPositionsPool.NotNull()).FireAndForget();
    }

    public override bool ShouldShowTradeCost(MarketStatusSummary marketStatusSummary, Direction direction) => true;

    public override TransactionTypeWithDirectionV2 GetTransactionTypeWithDirection(Direction direction) =>
        direction switch
        {
            Direction.Buy => TransactionTypeWithDirectionV2.BuyCrypto,
            Direction.Sell => TransactionTypeWithDirectionV2.SellCrypto,
            _ => TransactionTypeWithDirectionV2.Unknown
        };

    /// <summary>
    /// Each call gets a fresh OrderTransactionId and submits Quantity in the current segment's
    /// unit. A null response yields null and a cancelled one a Cancelled result. Otherwise Failed
    /// maps to UnhandledFailure and any other status to Success, but analytics and navigation run
    /// only for Succeeded with an Accepted order.
    /// </summary>
    public override async Task<IPlaceOrderV2ExecutionResult> PlaceOrder(
        IMarket market,
        Direction direction)
    {
        OrderTransactionId = Guid.NewGuid();
        var parameter = new PlaceTradeV2ActionParams(OrderTransactionId, market, direction, Quantity.Value,
            CurrentSegment,
            OrderSummaryPO, TransactionType,
            TimeSpan.FromSeconds(SubmitOperationTimeoutInSeconds));
        var response = await _placeTradeV2Action.ExecuteGuarded(parameter);

        if (response is null)
            return null;

        if (response.ExecutionResult == OrderV2ExecutionResult.Cancelled)
            return new PlaceOrderV2ExecutionResult(response, OrderV2ExecutionResult.Cancelled);

        var executionResult = response.PlaceOrderResponse.PlaceOrderStatus == PlaceOrderStatus.Failed
            ? OrderV2ExecutionResult.UnhandledFailure
            : OrderV2ExecutionResult.Success;

        // A null OrderStatus becomes the enum's default value before the comparison.
        if (response.PlaceOrderResponse.PlaceOrderStatus == PlaceOrderStatus.Succeeded &&
            response.OrderStatus.GetValueOrDefault() == OrderStatus.Accepted)
        {
            _analyticsService.TrackOrderPlaced(response.Direction, parameter.Market.MarketUnderlyingTypeName,
                parameter.Market.Name, false,
                false, default);
            var confirmationParams = new CryptoOrderConfirmationParams(parameter.Market,response, OrderSummaryPO.Fees);
            await _navigateToCryptoTradeConfirmation.ExecuteGuarded(confirmationParams);
        }

        return new PlaceOrderV2ExecutionResult(response, executionResult);
    }

    /// <summary>
    /// Saves the price for later recalculations, then sends the market, direction, Quantity and
    /// segment to the summary action. It keeps the estimate in the other unit: coin mode stores the
    /// estimated value and notional mode the estimated quantity, both inputs to validation. A null
    /// result leaves the summary, the estimates and the errors unchanged.
    /// </summary>
    public async void CalculateOrderSummary(MarketPrice marketPrice)
    {
        _marketPrice = marketPrice;
        var parameter = new CalculateCryptoOrderSummaryV2ActionParameter(_market, _marketDirectionSelectionPO.Direction,
            Quantity, CurrentSegment);
        var summary = await _calculateOrderSummaryAction.ExecuteGuarded(parameter);

        if (summary is null)
            return;

        if (CurrentSegment == MarketOrderQuantityType.NumberOfShares)
            _estimatedValue = summary.EstimatedValue;
        else
            _estimatedQuantity = summary.EstimatedQuantity;

        OrderSummaryPO.UpdateValue(summary, QuantityDecimalPlaces);
        // Runs after the estimates change, so validation compares the new figures.
        Validate();
    }

    /// <summary>
    /// With an argument it only assigns Quantity. Without one it first offers the one-time sell
    /// prefill and then restores the last amount for the current unit. A prefill of 2 is also
    /// stored as _lastQuantity, so the restore that follows keeps 2.
    /// </summary>
    public void UpdateQuantity(decimal? quantity = null)
    {
        if (quantity.HasValue)
        {
            Quantity = quantity;
            return;
        }
        
        ShowOpenedPositionQuantityIfNecessary();
        Quantity = CurrentSegment == MarketOrderQuantityType.NumberOfShares ? _lastQuantity : _lastValue;

        // When nothing was restored the hint is raised once more, on top of the raise in the
        // Quantity setter.
        if (!Quantity.HasValue)
            RaisePropertyChanged(() => QuantityHint).FireAndForget();
    }

    /// <summary>
    /// Revalidates at once, so funds-related errors follow the new amount without a quantity
    /// change.
    /// </summary>
    public void UpdateTradeableFunds(Money tradeableFunds)
    {
        _tradeableValue = tradeableFunds;
        Validate();
    }

    /// <summary>
    /// Requires a tradeable market status, a non-null Quantity and no Quantity error message;
    /// direction is not used.
    /// </summary>
    public override bool CanPlaceOrder(MarketStatusSummary marketStatusSummary, Direction direction) =>
        marketStatusSummary.IsTradeableMarket() &&
        HasQuantity();

    /// <summary>
    /// Sums the market's open positions into _availableQuantity, then offers the one-time sell
    /// prefill.
    /// </summary>
    private async Task InitializeOpenPositionsQuantity(IOpenPositionsPool openPositionsPool)
    {
        var openPositions = await openPositionsPool.GetOpenPositionsForMarket(_market.Id);

        _availableQuantity = openPositions.GetPositionsQuantity();
        ShowOpenedPositionQuantityIfNecessary();
    }

    /// <summary>
    /// The quantity is prefilled with _availableQuantity only when direction is Sell, the unit is
    /// coins, something is held and this is the first call. shouldShow holds the negation of that,
    /// so true means return.
    /// </summary>
    private void ShowOpenedPositionQuantityIfNecessary()
    {
        var shouldShow = !(_marketDirectionSelectionPO.Direction == Direction.Sell &&
                           CurrentSegment == MarketOrderQuantityType.NumberOfShares &&
                           _availableQuantity > 0 && !_initialPositionWasShown);

        _initialPositionWasShown = true;

        if (shouldShow) return;

        Quantity = _availableQuantity;
    }

    private string GetSegmentTitle(MarketOrderQuantityType segment) =>
        segment == MarketOrderQuantityType.NotionalValue
            ? LocalizationProvider.GetText("MarketOrderQuantityType_NotionalValue", _accountCurrency)
            : LocalizationProvider.GetText("MarketOrderQuantityType_NumberOfShares");

    /// <summary>
    /// Rebuilds the properties from the current fields each time. Results go to ValidationErrors,
    /// which QuantityError reads under the Quantity property name.
    /// </summary>
    private void Validate()
    {
        var validationContext = new ValidationContext<ICryptoValidationProperties>(CreateValidationProperties());
        var validationResult = _cryptoValidator.Validate(validationContext);
        ValidationErrors = validationResult.Errors;
        RaisePropertyChanged(() => QuantityHint);
        RaisePropertyChanged(() => QuantityError);
    }

    /// <summary>
    /// QuantityHint is evaluated here and passed as text, so the validator sees the hint for the
    /// current direction and unit.
    /// </summary>
    private CryptoValidationProperties CreateValidationProperties() => new(
        _market, _marketDirectionSelectionPO.Direction,
        _quantity, _availableQuantity, _estimatedQuantity, _tradeableValue, _estimatedValue, _currentSegment,
        QuantityHint, QuantityDecimalPlaces);

    /// <summary>
    /// A null or empty QuantityError counts as valid.
    /// </summary>
    private bool HasQuantity() => Quantity.HasValue && string.IsNullOrEmpty(QuantityError);
}
