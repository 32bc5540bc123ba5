/*
 * Text prompt parameter for a watchlist name, carrying the current name and the existing watchlist
 * names, and yielding a name prompt result.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;

namespace SOLRIRO.Watchlists.Application.Models
{
    public interface IWatchlistNameInputPromptParameter : ITextInputPromptParameter, IResultParameter<IWatchlistNameInputPromptResult>
    {
        string WatchlistName { get; }
        IEnumerable<string> ExistsWatchlists { get; }
    }
}
