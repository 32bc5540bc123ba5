/*
 * Outcome of a prompt: a string result plus a separate success flag.
 */
namespace SOLRIRO.Watchlists.Application.Models;

public interface IWatchlistNameInputPromptResult
{
    string Result { get; }

    bool IsSuccessful { get; }
}
