/*
 * Outcome of a prompt: a nullable decimal, which may be absent, plus a separate success flag.
 */
namespace SOLRIRO.Watchlists.Application.Models;

public interface IQuickTradeQuantityInputPromptResult
{
    decimal? Result { get; }

    bool IsSuccessful { get; }
}
