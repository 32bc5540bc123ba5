/*
 * Localized formatted text service for trade confirmation parameters, adding a settable formatted
 * price to what the base service provides.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Base.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Services
{
    using NavigationParams;

    public interface ITradeConfirmationV2LocalizedService : ILocalizedFormattedTextServiceV2Base<ITradeOrderV2ConfirmationViewModelParamsBase>
    {
        IFormattedDecimal Price { get; set; }
    }
}
