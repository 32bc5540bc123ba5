/*
 * Input prompt parameters carrying a starting quantity and the market it applies to.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Dialogs.Interfaces
{
    public interface IQuickTradeQuantityInputPromptParameter : IInputPromptParameter
    {
        decimal Quantity { get; }
        IMarket Market { get; }
    }
}
