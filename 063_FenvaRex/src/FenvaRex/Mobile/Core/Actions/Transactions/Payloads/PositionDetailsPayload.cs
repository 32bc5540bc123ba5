/*
 * Immutable payload that pairs a positions aggregate with a NeedsUpdating flag;
 * PositionSelectedCommandBuilder builds one from a single position and hands it to the
 * position-details navigation action.
 */
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Actions.Transactions.Payloads.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Payloads;

public class PositionDetailsPayload : IPositionDetailsPayload
{
    public PositionDetailsPayload(IPositionsAggregate positionsAggregate, bool needsUpdating)
    {
        PositionsAggregate = positionsAggregate;
        NeedsUpdating = needsUpdating;
    }

    public IPositionsAggregate PositionsAggregate { get; }
    public bool NeedsUpdating { get; }
}
