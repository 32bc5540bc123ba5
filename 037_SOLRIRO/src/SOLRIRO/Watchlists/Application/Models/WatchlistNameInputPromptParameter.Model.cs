/*
 * Text prompt parameters for naming a watchlist, adding an optional current name, null by default,
 * and the names of existing watchlists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Models.Dialogs.TextInputPrompt;

namespace SOLRIRO.Watchlists.Application.Models;

public class WatchlistNameInputPromptParameter : TextInputPromptParameter, IWatchlistNameInputPromptParameter
{
    public WatchlistNameInputPromptParameter(
        string title,
        string placeholder,
        string buttonTitle,
        IEnumerable<string> existsWatchlists,
        string watchlistName = null)
        : base(title, placeholder, buttonTitle)
    {
        WatchlistName = watchlistName;
        ExistsWatchlists = existsWatchlists;
    }

    public string WatchlistName { get; }

    public IEnumerable<string> ExistsWatchlists { get; }

    /// <summary>
    /// Hides the base OnResult with a typed callback, so code typed as the base class sees the base
    /// property, not this one.
    /// </summary>
    public new Func<IWatchlistNameInputPromptResult, Task> OnResult { get; set; }
}
