/*
 * A guarded action that takes a market details navigation parameter and returns no result.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface INavigateToMarketDetailsAction : IGuardedAction<INavigateToMarketDetailsParam>
    {
    }
}
