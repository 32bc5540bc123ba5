/*
 * Shared base of the watchlist screens: a watchlist row collection with its refresh action, a
 * create command, two settable flags for opening initialization and default watchlist creation,
 * and a change check against a given list of rows.
 */
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using System.Collections.Generic;
using MvvmCross.Commands;

namespace SOLRIRO.Watchlists.Application.ViewModels.Interfaces
{
    public interface IWatchlistsHoldingViewModel : ICollectionViewModel<IWatchlistPO>
    {
        IRefreshWatchlistsAction RefreshWatchlistsAction { get; }
        IMvxCommand CreateWatchlistCommand { get; }
        bool OpeningInitializationPassed { get; set; }
        bool ShouldNotCheckForDefaultWatchlistCreation { get; set; }
        bool HasWatchlistChanged(IList<IWatchlistPO> watchlistsPo);
    }
}
