using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions.Interfaces
{
    /// <summary>
    /// Guarded action that takes a quick-trade market presentation object.
    /// </summary>
    public interface IQuickTradeAction : IGuardedAction<IQuickTradeMarketPO>
    {
    }
}
