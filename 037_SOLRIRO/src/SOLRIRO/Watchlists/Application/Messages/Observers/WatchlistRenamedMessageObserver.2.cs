/*
 * Applies a rename to the matching watchlist in the collection view model by setting its Name to
 * the message's new name. An id with no loaded watchlist is ignored, and the handler completes
 * synchronously.
 */
using FenvaRex.Mobile.Core.Messenger;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using System.Linq;
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.Messages.Observers;

public class WatchlistRenamedMessageObserver : MessageObserver<WatchlistRenamedMessage>
{
    private readonly IWatchlistsCollectionViewModel _watchlistsCollectionViewModel;

    public WatchlistRenamedMessageObserver(IWatchlistsCollectionViewModel watchlistsCollectionViewModel) : base(false)
    {
        _watchlistsCollectionViewModel = watchlistsCollectionViewModel;
    }

    public override bool ShouldStopOnDisappearing => false;

    protected override Task OnMessageArrived(WatchlistRenamedMessage messageToHandle)
    {
        var watchlsit = _watchlistsCollectionViewModel.CollectionItems.FirstOrDefault(w => w.Id == messageToHandle.WatchlistId);
        if (watchlsit != null)
        {
            // Only the name changes; the watchlist object and its position in the collection stay
            // the same.
            watchlsit.Name = messageToHandle.NewName;
        }

        return Task.CompletedTask;
    }
}
