using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Watchlists.Contracts.Actions;

public interface IMarketOnWatchlistAvailableCheckAction : IGuardedResultAction<MarketId, bool>
{
}
