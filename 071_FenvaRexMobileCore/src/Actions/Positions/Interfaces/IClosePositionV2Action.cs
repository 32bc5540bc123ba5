/*
 * A result action that takes a market and a quantity and returns a bool.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Positions.Interfaces
{
    public interface IClosePositionV2Action : IGuardedResultAction<IClosePositionV2Action.Parameter, bool>
    {
        public record Parameter(IMarket Market, decimal Quantity);
    }
}
