/*
 * Localized formatted text service parameterised by trade order confirmation message parameters.
 */
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces
{
    public interface ITradeConfirmationMessageLocalizedService : ILocalizedFormattedTextService<ITradeOrderConfirmationMessagePrepareParams>
    {
    }
}
