/*
 * Prompt parameters for entering a quantity for one market: base title and button text plus the
 * starting quantity.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.Dialogs;

namespace SOLRIRO.Watchlists.Application.Models.QuickTradingQuantityInputPrompt;

public class QuickTradeQuantityInputPromptParameter : InputPromptParameter, IQuickTradeQuantityInputPromptParameter
{
    public QuickTradeQuantityInputPromptParameter(string title, string buttonTitle, decimal quantity, IMarket market)
        : base(title, buttonTitle)
    {
        Quantity = quantity;
        Market = market;
    }

    public decimal Quantity { get; }

    public IMarket Market { get; }

    /// <summary>
    /// The new modifier hides the base OnResult, so code typed as the base class sees the base
    /// callback, not this typed one.
    /// </summary>
    public new Func<IQuickTradeQuantityInputPromptResult, Task> OnResult { get; set; }
}
