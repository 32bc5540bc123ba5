/*
 * Builds market-order tabs for cash-equity trade tickets. The dependencies are received once, and
 * only the place-trade action is wrapped in a ManagementConsole invocation origin. Each Create
 * call passes those dependencies, the market and the caller's selection flag straight into a new
 * TradeTicketCashEquityMarketOrderPO.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Storage;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public class TradeTicketCashEquityMarketOrderPOFactory : ITradeTicketCashEquityMarketOrderPOFactory
{
    private readonly ILocalizationProvider _localizationProvider;
    private readonly ICurrencyRepository _currencyRepository;
    private readonly IPlaceTradeV2Action _placeTradeV2Action;
    private readonly IRequestV2SimulationOnMarketOrderAction _requestV2SimulationOnMarketOrderAction;
    private readonly IGetEstimatedQuantityAction _getEstimatedQuantityAction;
    private readonly ICashEquityOrderSummaryV2POFactory _orderSummaryPOFactory;
    private readonly ICashEquityOrderSummaryV2Factory _orderSummaryFactory;
    /// <summary>
    /// The working-hours factory and the trade-ticket storage are shared by every PO this factory
    /// creates.
    /// </summary>
    private readonly IMarketWorkingHoursPOFactory _marketWorkingHoursPOFactory;
    private readonly ITradeTicketV2Storage _storage;
    private readonly IAnalyticsService _analyticsService;

    public TradeTicketCashEquityMarketOrderPOFactory(ILocalizationProvider localizationProvider,
        ICurrencyRepository currencyRepository,
        IPlaceTradeV2Action placeTradeV2Action,
        IRequestV2SimulationOnMarketOrderAction requestV2SimulationOnMarketOrderAction,
        IGetEstimatedQuantityAction getEstimatedQuantityAction,
        ICashEquityOrderSummaryV2POFactory orderSummaryPOFactory,
        ICashEquityOrderSummaryV2Factory orderSummaryFactory,
        IMarketWorkingHoursPOFactory marketWorkingHoursPOFactory,
        ITradeTicketV2Storage storage,
        IAnalyticsService analyticsService)
    {
        _localizationProvider = localizationProvider;
        _currencyRepository = currencyRepository;
        // Only placement carries the origin. The simulation and estimated-quantity actions are
        // stored as received.
        _placeTradeV2Action = placeTradeV2Action.AttachInvocationOrigin(InvocationOrigin.ManagementConsole);
        _requestV2SimulationOnMarketOrderAction = requestV2SimulationOnMarketOrderAction;
        _getEstimatedQuantityAction = getEstimatedQuantityAction;
        _orderSummaryPOFactory = orderSummaryPOFactory;
        _orderSummaryFactory = orderSummaryFactory;
        _marketWorkingHoursPOFactory = marketWorkingHoursPOFactory;
        _storage = storage;
        _analyticsService = analyticsService;
    }

    /// <summary>
    /// Unlike the limit factory, this one passes the market itself to the PO's constructor and
    /// calls no Initialize afterwards. Both order-type factories shown here pass true for
    /// isSelected.
    /// </summary>
    public ITradeTicketCashEquityMarketOrderPO Create(IMarket market, bool isSelected)
    {
        return new TradeTicketCashEquityMarketOrderPO(_localizationProvider["TradeTicketOrderTypeTabTitleCashEquityMarket"],
            market, _currencyRepository, _placeTradeV2Action, _requestV2SimulationOnMarketOrderAction, _getEstimatedQuantityAction, _orderSummaryPOFactory,
            _orderSummaryFactory, _marketWorkingHoursPOFactory, _storage, _analyticsService, isSelected);
    }
}
