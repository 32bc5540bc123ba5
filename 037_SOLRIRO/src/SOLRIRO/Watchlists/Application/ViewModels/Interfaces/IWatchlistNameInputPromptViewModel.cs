/*
 * Marks a view model that takes an IWatchlistNameInputPromptParameter and yields an
 * IWatchlistNameInputPromptResult, adding no members.
 */
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.ViewModels.Interfaces
{
    public interface IWatchlistNameInputPromptViewModel : IResultViewModelBase<IWatchlistNameInputPromptParameter, IWatchlistNameInputPromptResult>
    {
    }
}
