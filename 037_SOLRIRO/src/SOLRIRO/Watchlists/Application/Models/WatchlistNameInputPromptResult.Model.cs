/*
 * Result of the watchlist name prompt, holding the entered text and how the prompt closed; success
 * means non-empty text, so whitespace alone still succeeds.
 */
using FenvaRex.Mobile.Core.Models.Dialogs.TextInputPrompt;

namespace SOLRIRO.Watchlists.Application.Models;

public class WatchlistNameInputPromptResult : IWatchlistNameInputPromptResult
{
    public WatchlistNameInputPromptResult(string result, TextInputCloseOrigin textInputCloseOrigin)
    {
        CloseOrigin = textInputCloseOrigin;
        Result = result;
    }

    public string Result { get; }

    public bool IsSuccessful => !string.IsNullOrEmpty(Result);

    public TextInputCloseOrigin CloseOrigin { get; }
}
