/*
 * Presentation object for a cash-equity stop order. Like the limit order ticket, it hands every
 * dependency and the selected flag unchanged to TradeTicketCashEquityStopLimitOrderPOBase,
 * including the stop-limit place, update, cancel and simulation actions. Its own code overrides
 * only the transaction type and the list of tradeable market statuses.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using SOLRIRO.TradeTicket.Shared.Factories;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Base;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects;

public class TradeTicketCashEquityStopOrderPO : TradeTicketCashEquityStopLimitOrderPOBase, Interfaces.ITradeTicketCashEquityStopOrderPO
{
    /// <summary>
    /// The constructor has no body of its own; selected defaults to false and is forwarded with the
    /// rest.
    /// </summary>
    public TradeTicketCashEquityStopOrderPO(string title,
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
        : base(title, orderExpirationTypeOptionFactory, validatorFactory, placeStopLimitOrderV2Action, updateStopLimitOrderV2Action,
            cancelStopLimitOrderV2Action, requestV2SimulationStopLimitOrderAction, orderSummaryPOFactory, orderSummaryFactory, analyticsService, selected)
    {
    }

    /// <summary>
    /// CashEquityStop is the only value that sets this class apart from the limit order ticket,
    /// whose status list is identical.
    /// </summary>
    public override TransactionTypeV2 TransactionType => TransactionTypeV2.CashEquityStop;
    /// <summary>
    /// This list contains StaticBet, which the market order ticket leaves out.
    /// </summary>
    public override MarketStatusSummary[] TradeableMarketStatuses => [MarketStatusSummary.Tradable, MarketStatusSummary.OnlineAndAvailable, MarketStatusSummary.OnlineButNoPriceAvailable, MarketStatusSummary.StaticBet];
}
