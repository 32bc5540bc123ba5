/*
 * Input prompt parameter for a quick-trade quantity, carrying the current quantity and its market
 * and yielding a quantity prompt result.
 */
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Watchlists.Application.Models
{
    public interface IQuickTradeQuantityInputPromptParameter : IInputPromptParameter, IResultParameter<IQuickTradeQuantityInputPromptResult>
    {
        public decimal Quantity { get; }
        public IMarket Market { get; }
    }
}
