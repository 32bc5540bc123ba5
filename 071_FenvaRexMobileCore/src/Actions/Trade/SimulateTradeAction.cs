/*
 * Routes a trade simulation to one of two actions. Markets flagged as knockout go to the knockout
 * simulation action. All others, including a null market, go to the API simulation action. The
 * chosen action's guarded result is returned as it is.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade;

public class SimulateTradeAction : GuardedResultAction<ITradeSimulationParams, ITradeSimulation>, ISimulateTradeAction
{
    private readonly ISimulateKnockoutTradeAction _simulateKnockoutTradeAction;
    private readonly ISimulateTradeFromApiAction _simulateTradeFromApiAction;

    public SimulateTradeAction(ISimulateKnockoutTradeAction simulateKnockoutTradeAction, ISimulateTradeFromApiAction simulateTradeFromApiAction)
    {
        _simulateKnockoutTradeAction = simulateKnockoutTradeAction;
        _simulateTradeFromApiAction = simulateTradeFromApiAction;
    }

    /// <summary>
    /// A null parameter throws here, because only Market is null-checked.
    /// </summary>
    protected override Task<ITradeSimulation> Execute(ITradeSimulationParams parameter, CancellationToken cancellationToken = default) =>
        parameter.Market?.IsKnockout == true
            ? _simulateKnockoutTradeAction.ExecuteGuarded(parameter, cancellationToken)
            : _simulateTradeFromApiAction.ExecuteGuarded(parameter, cancellationToken);
}
