/*
 * Guarded action contract whose argument is an IClosePositionsPrepareParams. It adds no members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace SOLRIRO.Trading.Contract.Actions
{
    public interface INavigateToClosePositionAction : IGuardedAction<IClosePositionsPrepareParams>
    {
    }
}
