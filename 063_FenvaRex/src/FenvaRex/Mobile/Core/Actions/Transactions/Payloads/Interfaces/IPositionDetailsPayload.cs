/*
 * Carries a positions aggregate together with a flag saying whether its details need updating.
 */
using FenvaRex.Domain.Models.Interfaces.Aggregates;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Payloads.Interfaces
{
    public interface IPositionDetailsPayload
    {
        IPositionsAggregate PositionsAggregate { get; }

        bool NeedsUpdating { get; }
    }
}
