/*
 * Removes a deleted watchlist from the collection view model and repairs the selection. The
 * selection is read before removal so the code can tell whether the deleted watchlist was the
 * selected one. If it was, the view model picks the last used or first watchlist; otherwise the
 * earlier selection is assigned again. A reload message is published only when a watchlist was
 * actually removed.
 */
using FenvaRex.Mobile.Core.Messenger;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using System.Linq;
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.Messages.Observers;

public class WatchlistDeletedMessageObserver : MessageObserver<WatchlistDeletedMessage>
{
    private readonly IWatchlistsCollectionViewModel _watchlistsCollectionViewModel;

    public WatchlistDeletedMessageObserver(IWatchlistsCollectionViewModel watchlistsCollectionViewModel) : base(false)
    {
        _watchlistsCollectionViewModel = watchlistsCollectionViewModel;
    }

    public override bool ShouldStopOnDisappearing => false;

    protected override Task OnMessageArrived(WatchlistDeletedMessage messageToHandle)
    {
        var watchlistToDelete = _watchlistsCollectionViewModel.CollectionItems.FirstOrDefault(w => w.Id == messageToHandle.WatchlistId);
        if (watchlistToDelete != null)
        {
            // Read before Remove, so the comparison below uses the selection as it was when the
            // message arrived.
            var previouslySelectedWatchlist = _watchlistsCollectionViewModel.SelectedCollectionItem;
            _watchlistsCollectionViewModel.CollectionItems.Remove(watchlistToDelete);
            //Condition will succed only when watchlist user tries to delete is watchlist that is selected
            //If user decides to select watchlist other than that one, selection will happen in watchlist selection screen
            if (previouslySelectedWatchlist == watchlistToDelete)
            {
                _watchlistsCollectionViewModel.SelectLastUsedOrFirstWatchlist();
            }
            else
            {
                // Assigns the earlier selection back after the removal; a null earlier selection
                // leaves the current one untouched.
                SelectPreviousWatchlist(previouslySelectedWatchlist);
            }

            // Published only inside the found branch, so an unknown id produces no reload message.
            Messenger.Publish(new WatchlistCollectionReloadedMessage(this, messageToHandle));
        }

        return Task.CompletedTask;
    }

    private void SelectPreviousWatchlist(IWatchlistPO previouslySelectedWatchlist)
    {
        if (previouslySelectedWatchlist != null)
        {
            _watchlistsCollectionViewModel.SelectedCollectionItem = previouslySelectedWatchlist;
        }
    }
}
