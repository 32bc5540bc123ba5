/*
 * Manage-watchlists screen contract: the watchlist holder members plus settable commands to rename
 * or delete a watchlist and to reorder watchlists by a move's indices.
 */
using MvvmCross.Commands;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.ViewModels.Interfaces
{
    public interface IManageWatchlistsViewModel : IWatchlistsHoldingViewModel, ICollectionViewModel<IWatchlistPO>
    {
        IMvxCommand<IWatchlistPO> RenameWatchlistCommand { get; set; }
        IMvxCommand<IWatchlistPO> DeleteWatchlistCommand { get; set; }
        IMvxCommand<ListItemMoveIndices> ReorderWatchlistsCommand { get; set; }
    }
}
