/*
 * Observes watchlist rename messages. It declares no members of its own beyond the base
 * MessageObserver.
 */
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Navigation;
using FenvaRex.Mobile.Core.PresentationObjects.Watchlist;
using SOLRIRO.Watchlists.Contracts.PresentationObjects.General;

namespace SOLRIRO.Watchlists.Application.Messages.Observers
{
    public class WatchlistRenamedMessageObserver : MessageObserver<WatchlistRenamedMessage>
    {
    }
}
