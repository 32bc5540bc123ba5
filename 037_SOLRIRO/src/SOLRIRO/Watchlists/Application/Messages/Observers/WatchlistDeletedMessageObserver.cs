/*
 * After a watchlist is deleted, re-selects the watchlist that was selected before, matching it by
 * id in Watchlists. If that watchlist no longer exists, nothing is selected.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Navigation;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Watchlist;
using SOLRIRO.Watchlists.Contracts.PresentationObjects.General;

namespace SOLRIRO.Watchlists.Application.Messages.Observers
{
    public partial class WatchlistDeletedMessageObserver : MessageObserver<WatchlistDeletedMessage>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectPreviousWatchlist(IWatchlistPO previouslySelectedWatchlist)
        {
            // Matching is by Id, not by reference, so an equal-id replacement object in Watchlists
            // is the one selected.
            var watchlist = Watchlists.FirstOrDefault(item => item.Id == previouslySelectedWatchlist.Id);

            if (watchlist == null)
            {
                return;
            }

            watchlist.IsSelected = true;
        }
    }
}
