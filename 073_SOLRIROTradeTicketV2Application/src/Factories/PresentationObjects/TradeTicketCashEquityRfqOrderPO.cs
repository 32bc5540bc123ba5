/*
 * Presentation object for the cash equity request-for-quote tab of the trade ticket. It reports
 * the RFQ transaction type for either direction, treats four market statuses as tradeable and
 * never shows trade cost. Placing an order builds confirmation parameters, navigates to the RFQ
 * confirmation screen and turns that screen's result into an execution result. Callers set
 * quantity precision through Initialize and attach market working hours through
 * SetupMarketWorkingHours; HandleErrorResponse maps results to error objects.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Base;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ViewModels;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public class TradeTicketCashEquityRfqOrderPO : TradeTicketCashEquityOrderTypePOBase, ITradeTicketCashEquityRfqOrderPO
{
    private readonly ITradeOrderConfirmationV2ParamsFactory _tradeOrderConfirmationParamsFactory;
    private readonly IExtendedMvxNavigationService _navigationService;
    private readonly IMarketWorkingHoursPOFactory _marketWorkingHoursPOFactory;
    private readonly IAnalyticsService _analyticsService;
    /// <summary>
    /// Backing field for the working-hours object, which SetupMarketWorkingHours disposes and
    /// replaces.
    /// </summary>
    private IMarketWorkingHoursPO? _marketWorkingHoursPO;

    public TradeTicketCashEquityRfqOrderPO(string title, ICashEquityOrderSummaryV2POFactory orderSummaryPOFactory,
        ITradeOrderConfirmationV2ParamsFactory tradeOrderConfirmationV2ParamsFactory, IExtendedMvxNavigationService navigationService,
        IMarketWorkingHoursPOFactory marketWorkingHoursPOFactory, IAnalyticsService analyticsService, bool selected = false) :
        base(title, orderSummaryPOFactory, selected)
    {
        _tradeOrderConfirmationParamsFactory = tradeOrderConfirmationV2ParamsFactory.NotNull(nameof(tradeOrderConfirmationV2ParamsFactory));
        _navigationService = navigationService.NotNull(nameof(navigationService));
        _marketWorkingHoursPOFactory = marketWorkingHoursPOFactory.NotNull(nameof(marketWorkingHoursPOFactory));
        // The analytics service is the only dependency stored without a not-null check.
        _analyticsService = analyticsService;
    }

    public IMarketWorkingHoursPO? MarketWorkingHoursPO
    {
        get => _marketWorkingHoursPO;
        private set
        {
            // Skips the change notification when the same object is assigned again.
            if (Equals(_marketWorkingHoursPO, value)) return;
            _marketWorkingHoursPO = value;
            RaisePropertyChanged(() => MarketWorkingHoursPO);
        }
    }

    public override TransactionTypeV2 TransactionType => TransactionTypeV2.CashEquityRFQOrder;

    /// <summary>
    /// Builds a fresh array on every read.
    /// </summary>
    public override MarketStatusSummary[] TradeableMarketStatuses => new[]
    {
        MarketStatusSummary.Tradable,
        MarketStatusSummary.Trading,
        MarketStatusSummary.CashEquityOpening,
        MarketStatusSummary.CashEquityClosing
    };


    public void SetupMarketWorkingHours(IMarket market) { 
        // Disposes the previous working-hours object before replacing it; on the first call the
        // field is null and nothing is disposed.
        MarketWorkingHoursPO?.Dispose();
        MarketWorkingHoursPO = _marketWorkingHoursPOFactory.Create(market);
    }

    public override TransactionTypeWithDirectionV2 GetTransactionTypeWithDirection(Direction direction) => TransactionTypeWithDirectionV2.RequestForQuote;

    public override async Task<IPlaceOrderV2ExecutionResult> PlaceOrder(IMarket market, Direction direction)
    {
        // Quantity must hold a value here; the order summary object is passed along into the
        // confirmation parameters.
        var navigationParams = _tradeOrderConfirmationParamsFactory.CreateRfq(market, direction, Quantity!.Value, TransactionType, OrderSummaryPO);
        var result = await _navigationService.Navigate<RfqOrderV2ConfirmationViewModel, IRfqOrderV2ConfirmationViewModelParams, ITradeOrderV2ConfirmationResult>(navigationParams);

        // Analytics records the order only when the confirmation screen reports a successful
        // execution.
        if (result?.OrderV2ExecutionResult == OrderV2ExecutionResult.OrderExecutedSuccessfully)
        {

            _analyticsService.TrackOrderPlaced(direction, market.MarketUnderlyingTypeName, market.Name);
        }

        // When navigation yields no result, null is returned despite the non-nullable return type.
        return result is not null ? new PlaceOrderV2ExecutionResult(result.PlaceOrderV2Response, result.OrderV2ExecutionResult) : null!;
    }

    public void Initialize(int quantityDecimalPlaces)
    {
        QuantityDecimalPlaces = quantityDecimalPlaces;
    }

    /// <summary>
    /// FailedWithReason shows the server's reason and falls back to the generic processing error
    /// when that reason or any object on the way to it is null. ParsingFailed shows the timed-out
    /// message, and every other outcome, success included, gets the generic error, so this never
    /// returns null.
    /// </summary>
    public override ITradeErrorPO? HandleErrorResponse(IPlaceOrderV2ExecutionResult result) =>
        result.OrderV2ExecutionResult switch
        {
            OrderV2ExecutionResult.FailedWithReason =>
                new TradeErrorPO(null, result.PlaceOrderV2Response?.PlaceOrderResponse?.Reason ?? LocalizationProvider["ErrorDuringProcessingRequest"])
            ,
            OrderV2ExecutionResult.ParsingFailed => new TradeErrorPO(null, LocalizationProvider["OrderTimedOut"])
            ,
            _ => new TradeErrorPO(null, LocalizationProvider["ErrorDuringProcessingRequest"])
        };

    public override bool ShouldShowTradeCost(MarketStatusSummary marketStatusSummary, Direction direction) => false;
}
