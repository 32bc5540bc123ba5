/*
 * Reloads all watchlists when the collection changes. It runs the holding view model's refresh
 * action with a reload parameter naming the watchlist to select. It publishes the reload message
 * only after that awaited refresh finishes, so listeners see the refreshed collection.
 */
using FenvaRex.Mobile.Core.Messenger;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;
using static SOLRIRO.Watchlists.Application.Actions.Interfaces.IRefreshWatchlistsAction;

namespace SOLRIRO.Watchlists.Application.Messages.Observers;

public class WatchlistsCollectionChangedMessageObserver : MessageObserver<WatchlistsCollectionChangedMessage>
{
    private readonly IWatchlistsHoldingViewModel _watchlistsHoldingViewModel;
    public WatchlistsCollectionChangedMessageObserver(IWatchlistsHoldingViewModel watchlistsHoldingViewModel) : base(false)
    {
        _watchlistsHoldingViewModel = watchlistsHoldingViewModel;
    }

    public override bool ShouldStopOnDisappearing => false;

    protected override async Task OnMessageArrived(WatchlistsCollectionChangedMessage messageToHandle)
    {
        await _watchlistsHoldingViewModel.RefreshWatchlistsAction.ExecuteGuarded(Parameter.Reload(messageToHandle.WatchlistNameToSelect));
        Messenger.Publish(new WatchlistCollectionReloadedMessage(this, messageToHandle));
    }
}
