/*
 * Assembles the order-type tabs for a cash-equity trade ticket, with market, stop and limit always
 * present and RFQ added when the market reports itself as a London Stock Market one. Each tab
 * comes from its own injected factory, and the finished collection is wrapped in a
 * TradeTicketOrderTypesPO. The market's status summary then decides the extra setup. A closure by
 * trading schedule hands the market to every tab that presents working hours. Any other
 * non-tradable status attaches a shared market-status PO to the tabs that cannot trade in it, and
 * a tradable market leaves the tabs as built.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

[ManualIoCRegistration]
public class CashEquityTradeTicketOrderTypesPOFactory : ICashEquityTradeTicketOrderTypesPOFactory
{
    private readonly ITradeTicketCashEquityMarketOrderPOFactory _tradeTicketCashEquityMarketOrderPOFactory;
    private readonly ITradeTicketCashEquityStopOrderPOFactory _tradeTicketCashEquityStopOrderPOFactory;
    private readonly ITradeTicketCashEquityLimitOrderPOFactory _tradeTicketCashEquityLimitOrderPOFactory;
    private readonly ITradeTicketCashEquityRFQOrderPOFactory _tradeTicketCashEquityRfqOrderPOFactory;
    private readonly ITradeTicketMarketStatusPOFactory _tradeTicketMarketStatusPOFactory;

    public CashEquityTradeTicketOrderTypesPOFactory(ITradeTicketCashEquityMarketOrderPOFactory tradeTicketCashEquityMarketOrderPOFactory,
        ITradeTicketCashEquityStopOrderPOFactory tradeTicketCashEquityStopOrderPOFactory,
        ITradeTicketCashEquityLimitOrderPOFactory tradeTicketCashEquityLimitOrderPOFactory,
        ITradeTicketCashEquityRFQOrderPOFactory tradeTicketCashEquityRfqOrderPOFactory,
        ITradeTicketMarketStatusPOFactory tradeTicketMarketStatusPOFactory)
    {
        _tradeTicketCashEquityMarketOrderPOFactory = tradeTicketCashEquityMarketOrderPOFactory;
        _tradeTicketCashEquityStopOrderPOFactory = tradeTicketCashEquityStopOrderPOFactory;
        _tradeTicketCashEquityLimitOrderPOFactory = tradeTicketCashEquityLimitOrderPOFactory;
        _tradeTicketCashEquityRfqOrderPOFactory = tradeTicketCashEquityRfqOrderPOFactory;
        _tradeTicketMarketStatusPOFactory = tradeTicketMarketStatusPOFactory;
    }


    /// <summary>
    /// Direction only matters when a non-tradable status needs a market-status PO, and it is passed
    /// on to that factory unchanged.
    /// </summary>
    public ITradeTicketOrderTypesPO<ITradeTicketCashEquityOrderTypePOBase> Create(Direction direction, IMarket market)
    {
        return new TradeTicketOrderTypesPO<ITradeTicketCashEquityOrderTypePOBase>( 
            CreateTradeTicketOrderTypePOs(direction, market));
    }

    private CiObservableCollection<ITradeTicketCashEquityOrderTypePOBase> CreateTradeTicketOrderTypePOs(Direction direction, IMarket market)
    {
        // The market-order tab is built with true as its selection flag and placed first, with
        // stop and limit after it, so the first three tab positions never depend on the market.
        CiObservableCollection<ITradeTicketCashEquityOrderTypePOBase> tradeTicketOrderTypePOs = new CiObservableCollection<ITradeTicketCashEquityOrderTypePOBase>
        {
            _tradeTicketCashEquityMarketOrderPOFactory.Create(market, true),
            _tradeTicketCashEquityStopOrderPOFactory.Create(market),
            _tradeTicketCashEquityLimitOrderPOFactory.Create(market),
        };

        // Add RFQ tab only for London Stock Market (Equities)
        if (market.IsLondonStockMarket())
        {
            // RFQ is added before the status checks below, so the RFQ tab also gets working-hours
            // setup or a status PO like the others.
            tradeTicketOrderTypePOs.Add(_tradeTicketCashEquityRfqOrderPOFactory.Create(market));
        }

        if (market.MarketStatusSummary == MarketStatusSummary.MarketClosedForTradingSchedule)
        {
            // ClosedForTrading has to be handled separately as it propagates to the working hours interface
            var workingHoursTabs = tradeTicketOrderTypePOs.OfType<IMarketWorkingHoursPresenter>();
            // Only tabs that implement IMarketWorkingHoursPresenter are touched in this branch,
            // and no tab gets a market-status PO here.
            foreach (var workingHourTab in workingHoursTabs)
            {
                workingHourTab.SetupMarketWorkingHours(market);
            }
        }
        else if (market.MarketStatusSummary != MarketStatusSummary.Tradable)
        {
            ApplyMarketStatus(tradeTicketOrderTypePOs, market.MarketStatusSummary, direction);
        }

        return tradeTicketOrderTypePOs;
    }

    /// <summary>
    /// Each tab is kept when marketStatusSummary.IsNoneOf holds against that tab's own
    /// TradeableMarketStatuses, so every order type decides which statuses it accepts. ToList
    /// evaluates the filter once for both Any and the loop.
    /// </summary>
    private void ApplyMarketStatus(IEnumerable<ITradeTicketCashEquityOrderTypePOBase> tradeTicketOrderTypePOs, MarketStatusSummary marketStatusSummary, Direction direction)
    {
        var disabledCashEquityPOs = tradeTicketOrderTypePOs
            .Where(cashEquityPO => marketStatusSummary.IsNoneOf(cashEquityPO.TradeableMarketStatuses))
            .ToList();

        if (disabledCashEquityPOs.Any())
        {
            // The status PO is created only when at least one tab is affected, and that one
            // instance is shared. For example, if two of four tabs match, the status factory is
            // called once and both tabs reference its result.
            var marketStatusPO = _tradeTicketMarketStatusPOFactory.Create(marketStatusSummary, direction);

            foreach (var disabledCashEquityPO in disabledCashEquityPOs)
            {
                disabledCashEquityPO.NonTradableMarketStatusPO = marketStatusPO;
            }
        }
    }
}
