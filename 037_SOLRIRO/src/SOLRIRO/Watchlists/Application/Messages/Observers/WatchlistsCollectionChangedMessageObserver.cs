using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.Services.Loaders.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.Managers.Pricing.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Market.Watchlist;
using SOLRIRO.FenvaRex.Adapter.Providers.Interfaces;
using SOLRIRO.Watchlists.Application.Messages;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Contracts.PresentationObjects.General;

namespace SOLRIRO.Watchlists.Application.Messages.Observers
{
    public partial class WatchlistsCollectionChangedMessageObserver : MessageObserver<WatchlistsCollectionChangedMessage>
    {
    }
}
