/*
 * A guarded action that takes trade ticket navigation params and returns no result.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface INavigateToTradeTicketAction : IGuardedAction<NavigateToTradeTicketParams>
    {
    }
}
