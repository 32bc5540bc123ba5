/*
 * A result action that turns trade simulation params into a trade simulation.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

public interface ISimulateTradeAction : IGuardedResultAction<ITradeSimulationParams, ITradeSimulation>
{
}
