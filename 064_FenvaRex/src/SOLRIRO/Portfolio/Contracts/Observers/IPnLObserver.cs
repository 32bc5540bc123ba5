/*
 * Exposes streams of profit-and-loss values for a single position, an aggregate of positions, or
 * per-position pairs keyed by id.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Portfolio.Contracts.Observers;

public interface IPnLObserver
{
    IObservable<Money> GetPnLObservable(IPosition position);

    /// <summary>
    /// Adjustment is an amount passed along with the positions, defaulting to zero.
    /// </summary>
    IObservable<Money> GetPnLObservable(IEnumerable<IPosition> positions, decimal adjustment = 0);
    IObservable<PositionWithPnL> GetPnLObservable(IEnumerable<PositionId> positionIds);
    
    public record PositionWithPnL(PositionId PositionId, Money PnL);
}
