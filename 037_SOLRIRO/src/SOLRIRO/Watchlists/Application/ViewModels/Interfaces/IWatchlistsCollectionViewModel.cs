/*
 * Main watchlists screen contract. On top of the watchlist holder it adds edit and quick-trade
 * state flags, and commands for creating watchlists, navigating to trade, deleting and reordering
 * markets, and viewing markets. It also carries tab bar action items, a spotlight interaction,
 * account switching and reset to default.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Shared.Abstractions.Interfaces;

namespace SOLRIRO.Watchlists.Application.ViewModels.Interfaces
{
    public interface IWatchlistsCollectionViewModel : IWatchlistsHoldingViewModel, ICollectionViewModel<IWatchlistPO>, ISwitchAccountHandler, ISetToDefaultViewModel
    {
        bool IsInEditState { get; set; }
        bool IsInQuickTradeState { get; set; }
        IMvxCommand CreateWatchlistFromContextMenuCommand { get; }
        IMvxAsyncCommand<IWatchlistMarketPO> NavigateToTradeCommand { get; }
        /// <summary>
        /// Takes the concrete WatchlistMarketPO, while NavigateToTradeCommand accepts any
        /// IWatchlistMarketPO.
        /// </summary>
        IMvxCommand<WatchlistMarketPO> DeleteMarketCommand { get; }
        IMvxCommand EditWatchlistsCommand { get; }
        IMvxCommand<ListItemMoveIndices> ReorderMarketCommand { get; }
        IMvxCommand ViewMarketsCommand { get; }
        ICiObservableCollection<ICollectionItem> TabBarActionCollectionItems { get; }
        ICiInteraction ShowSpotlightIfNeededInteraction { get;}
        Task SelectLastUsedOrFirstWatchlist();
    }
}
