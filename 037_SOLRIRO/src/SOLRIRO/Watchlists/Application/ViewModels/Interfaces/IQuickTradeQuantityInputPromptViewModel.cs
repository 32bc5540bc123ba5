/*
 * Marks a view model that takes an IQuickTradeQuantityInputPromptParameter and yields an
 * IQuickTradeQuantityInputPromptResult; it adds no members of its own.
 */
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.ViewModels.Interfaces
{
    public interface IQuickTradeQuantityInputPromptViewModel : IResultViewModelBase<IQuickTradeQuantityInputPromptParameter, IQuickTradeQuantityInputPromptResult>
    {
    }
}
