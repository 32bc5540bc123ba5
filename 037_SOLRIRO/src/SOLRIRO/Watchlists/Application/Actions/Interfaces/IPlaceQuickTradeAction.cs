using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions.Interfaces
{
    public interface IPlaceQuickTradeAction : IGuardedAction<ITradeParameters>
    {
    }
}
