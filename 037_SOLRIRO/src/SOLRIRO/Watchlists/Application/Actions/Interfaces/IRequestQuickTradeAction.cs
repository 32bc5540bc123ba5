using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions.Interfaces
{
    /// <summary>
    /// Guarded action whose parameter is a RequestQuickTradeActionParams.
    /// </summary>
    public interface IRequestQuickTradeAction : IGuardedAction<RequestQuickTradeActionParams>
    {
    }
}
