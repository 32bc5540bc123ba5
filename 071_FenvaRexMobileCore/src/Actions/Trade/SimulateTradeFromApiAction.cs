/*
 * Builds a trade request from the simulation parameters and asks the order simulation service to
 * simulate it. The service's answer is passed, with quantity, direction and market, to a
 * calculator that produces the returned simulation. Every call cancels the token of the call
 * before it, so when simulations overlap only the newest keeps its result. Superseded or cancelled
 * runs return TradeSimulation.Empty.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
namespace FenvaRex.Mobile.Core.Actions.Trade;

public class SimulateTradeFromApiAction : GuardedResultAction<ITradeSimulationParams, ITradeSimulation>, ISimulateTradeFromApiAction
{
    private readonly IOrderSimulationService _orderSimulationService;
    private readonly ITradeSimulationCalculator _tradeSimulationCalculator;
    /// <summary>
    /// Guards the swap of _cancellationTokenSource between concurrent Execute calls.
    /// </summary>
    private readonly object _lock = new object();
    private readonly ITradeTransactionFactory _tradeTransactionFactory;
    /// <summary>
    /// Source for the most recent call; replaced on each Execute.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource;
    
    public SimulateTradeFromApiAction(
        IOrderSimulationService orderSimulationService,
        ITradeTransactionFactory tradeTransactionFactory,
        ITradeSimulationCalculator tradeSimulationCalculator)
    {
        _orderSimulationService = orderSimulationService;
        _tradeTransactionFactory = tradeTransactionFactory;
        _tradeSimulationCalculator = tradeSimulationCalculator;
    }

    protected override async Task<ITradeSimulation> Execute(ITradeSimulationParams parameter, CancellationToken cancellationToken = default)
    {
        // Starting a new call cancels the previous call's token.
        var actionToken = GetCancellationToken();
        // The linked token is cancelled by either the caller's token or a newer call.
        using var linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(actionToken, cancellationToken);
        var token = linkedTokenSource.Token;
        var market = parameter.Market;
        var quantity = parameter.Quantity;
        var direction = parameter.Direction;
        // Both null arguments are passed as given to the factory.
        var tradeRequest = _tradeTransactionFactory.CreateTradeRequest(parameter.TransactionProperties, parameter.IsAutoRollover, parameter.MarketPrice, parameter.TakeProfitOption, parameter.StopLossOption, null, null, parameter.KnockoutTransactionOption);

        // A quantity of 0 returns Empty without calling the service. A null quantity still
        // proceeds to the service.
        if (tradeRequest is null || (quantity.HasValue && quantity.Value == 0M))
        {
            return TradeSimulation.Empty;
        }
        
        var simulateTrade = await _orderSimulationService.SimulateTrade(tradeRequest, token);
        var simulation = _tradeSimulationCalculator.Calculate(quantity, direction, market, simulateTrade);

        // Checked after the calculation, so a run that was superseded meanwhile returns Empty and
        // not its computed result.
        if (token.IsCancellationRequested)
        {
            return TradeSimulation.Empty;
        }

        return simulation;
    }

    /// <summary>
    /// Cancels the previous source and installs a new one inside the lock, so two calls cannot both
    /// keep a live token.
    /// </summary>
    private CancellationToken GetCancellationToken()
    {
        lock (_lock)
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
            return _cancellationTokenSource.Token;
        }
    }
}
