/*
 * Creates stop order presentation objects for the cash equity trade ticket. Each object receives a
 * localized tab title, the order expiration option factory, a validator factory for stop-limit
 * cash equity properties, the actions that place, update, cancel and simulate stop-limit orders,
 * two order summary factories and the analytics service. After construction each object is
 * initialized with the market's price precision and quantity decimal places.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using SOLRIRO.TradeTicket.Shared.Factories;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public class TradeTicketCashEquityStopOrderPOFactory : ITradeTicketCashEquityStopOrderPOFactory
{
    private readonly ILocalizationProvider _localizationProvider;
    private readonly IValidatorFactory<IStopLimitCashEquityProperties> _stopLimitCashEquityValidatorFactory;
    private readonly IOrderExpirationTypeOptionFactory _orderExpirationTypeOptionFactory;
    /// <summary>
    /// The place, update, cancel and simulation actions are single instances held by the factory,
    /// so every object it creates shares them.
    /// </summary>
    private readonly IPlaceStopLimitOrderV2Action _placeStopLimitOrderV2Action;
    private readonly IUpdateStopLimitOrderV2Action _updateStopLimitOrderV2Action;
    private readonly ICancelStopLimitOrderV2Action _cancelStopLimitOrderV2Action;
    private readonly IRequestV2SimulationStopLimitOrderAction _requestV2SimulationStopLimitOrderAction;
    private readonly ICashEquityOrderSummaryV2POFactory _orderSummaryPOFactory;
    private readonly ICashEquityOrderSummaryV2Factory _orderSummaryFactory;

    private readonly IAnalyticsService _analyticsService;

    public TradeTicketCashEquityStopOrderPOFactory(
        ILocalizationProvider localizationProvider,
        IValidatorFactory<IStopLimitCashEquityProperties> stopLimitCashEquityValidatorFactory,
        IOrderExpirationTypeOptionFactory orderExpirationTypeOptionFactory,
        IPlaceStopLimitOrderV2Action placeStopLimitOrderV2Action,
        IUpdateStopLimitOrderV2Action updateStopLimitOrderV2Action,
        ICancelStopLimitOrderV2Action cancelStopLimitOrderV2Action,
        IRequestV2SimulationStopLimitOrderAction requestV2SimulationStopLimitOrderAction,
        ICashEquityOrderSummaryV2POFactory orderSummaryPOFactory,
        ICashEquityOrderSummaryV2Factory orderSummaryFactory, 
        IAnalyticsService analyticsService)
    {
        // Fields are assigned here without null checks.
        _localizationProvider = localizationProvider;
        _orderExpirationTypeOptionFactory = orderExpirationTypeOptionFactory;
        _stopLimitCashEquityValidatorFactory = stopLimitCashEquityValidatorFactory;
        _placeStopLimitOrderV2Action = placeStopLimitOrderV2Action;
        _updateStopLimitOrderV2Action = updateStopLimitOrderV2Action;
        _cancelStopLimitOrderV2Action = cancelStopLimitOrderV2Action;
        _requestV2SimulationStopLimitOrderAction = requestV2SimulationStopLimitOrderAction;
        _orderSummaryPOFactory = orderSummaryPOFactory;
        _orderSummaryFactory = orderSummaryFactory;
        _analyticsService = analyticsService;
    }

    /// <summary>
    /// Returns a new object on each call; the market is read only for its two precision values and
    /// is not passed to the object.
    /// </summary>
    public ITradeTicketCashEquityStopOrderPO Create(IMarket market)
    {
        // Arguments are positional, so their order must match the presentation object's
        // constructor exactly; the validator and expiration option factories appear here in the
        // opposite order from this factory's own constructor.
        var po = new TradeTicketCashEquityStopOrderPO(
            _localizationProvider["TradeTicketOrderTypeTabTitleCashEquityStop"],
            _orderExpirationTypeOptionFactory,
            _stopLimitCashEquityValidatorFactory,
            _placeStopLimitOrderV2Action,
            _updateStopLimitOrderV2Action,
            _cancelStopLimitOrderV2Action,
            _requestV2SimulationStopLimitOrderAction,
            _orderSummaryPOFactory,
            _orderSummaryFactory,
            _analyticsService);
        
        // Price precision comes from the GetPricePrecision extension on the market, while quantity
        // precision is read straight from QuantityDecimalPlaces. Initialize runs before the object
        // is returned, so both precisions are set by the time a caller receives it.
        po.Initialize(market.GetPricePrecision(), market.QuantityDecimalPlaces);
        return po;
    }
}
