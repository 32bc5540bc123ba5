/*
 * Holds the quantity a prompt returned; IsSuccessful is true whenever a value exists, so an
 * entered zero still counts as success.
 */
namespace SOLRIRO.Watchlists.Application.Models.QuickTradingQuantityInputPrompt;

public class QuickTradeQuantityInputPromptResult : IQuickTradeQuantityInputPromptResult
{
    public QuickTradeQuantityInputPromptResult(decimal? result)
    {
        Result = result;
    }

    public decimal? Result { get; }

    public bool IsSuccessful => Result.HasValue;
}
