/*
 * Produces a knockout trade simulation, using a string setting from the interesting-items
 * repository to decide whether to compute it locally or to delegate to the API-backed simulate
 * action. In the local path, the transaction service turns the market price for the trade
 * direction and the knockout level into a knockout price. The simulation calculator then receives
 * that price together with quantity, market, direction and an optional multiplier. The Singapore
 * setting adds a fixed multiplier, and any other value or a missing setting falls through to the
 * API.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.Adapter.Service.Services;
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Constants;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.TradeTicketV1.Application.Actions.Trade;

[ManualIoCRegistration]
public class SimulateKnockoutTradeAction
    : GuardedResultAction<ITradeSimulationParams, ITradeSimulation>, ISimulateKnockoutTradeAction
{
    private readonly IInterestingItemsRepository _interestingItemsRepository;
    private readonly ITradeSimulationCalculator _tradeSimulationCalculator;
    private readonly ITransactionService _transactionService;
    private readonly ISimulateTradeFromApiAction _simulateTradeFromApiAction;
    /// <summary>
    /// Compared with the lower-cased setting, so these values match in any casing.
    /// </summary>
    private const string KOMarginSimulationTrue = "true";
    private const string KOMarginSimulationSingapore = "sg";
    private static readonly decimal KOMarginSimulationSingaporeMultiplier = 1.1m;

    public SimulateKnockoutTradeAction(IInterestingItemsRepository interestingItemsRepository,
        ITradeSimulationCalculator tradeSimulationCalculator,
        ITransactionService transactionService,
        ISimulateTradeFromApiAction simulateTradeFromApiAction
    )
    {
        _interestingItemsRepository = interestingItemsRepository;
        _tradeSimulationCalculator = tradeSimulationCalculator;
        _transactionService = transactionService;
        _simulateTradeFromApiAction = simulateTradeFromApiAction;
    }

    /// <summary>
    /// Only the API branch awaits; the two local branches return synchronously and ignore the
    /// cancellation token.
    /// </summary>
    protected override async Task<ITradeSimulation> Execute(ITradeSimulationParams parameter,
        CancellationToken cancellationToken = default
    )
    {
        // A missing setting makes the switch value null, which matches no case and so reaches
        // default.
        switch (_interestingItemsRepository.GetItem(InterestingItems.KOMarginSimulation)?.ToLower())
        {
            case KOMarginSimulationTrue:
                return CalculateForKOMarket(parameter.KnockoutTradeSimulationParameters);
            case KOMarginSimulationSingapore:
                return CalculateForKOMarket(parameter.KnockoutTradeSimulationParameters,
                    KOMarginSimulationSingaporeMultiplier);
            default:
                return await _simulateTradeFromApiAction.ExecuteGuarded(parameter, cancellationToken);
        }
    }

    /// <summary>
    /// The multiplier stays null for the plain "true" setting, and only the Singapore case passes
    /// 1.1.
    /// </summary>
    private ITradeSimulation CalculateForKOMarket(IKnockoutTradeSimulationParams parameter, decimal? multiplier = null)
    {
        var marketPrice = parameter.MarketPrice;
        // Buy trades take the buy side of the quote, and every other direction takes the sell
        // side.
        var marketPriceForDirection = parameter.Direction == Direction.Buy
            ? marketPrice.GetBuyPrice()
            : marketPrice.GetSellPrice();

        var knockoutLevel = parameter.KnockoutLevel;
        // Without a knockout level no knockout price can be derived, so an empty simulation is
        // returned before any service is called.
        if (knockoutLevel.HasValue is false) return TradeSimulation.Empty;

        var koPrice = _transactionService.GetKnockoutPrice(marketPriceForDirection, knockoutLevel.Value,
            parameter.Market);
        return _tradeSimulationCalculator.CalculateForKnockoutTrade(parameter.Quantity, koPrice, parameter.Market,
            parameter.Direction, multiplier);
    }
}
