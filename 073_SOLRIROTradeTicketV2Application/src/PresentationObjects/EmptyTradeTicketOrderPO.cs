/*
 * Minimal list entry holding a title fixed at construction and a settable Selected flag.
 * ThemeRepository and LocalizationProvider have only getters and are never assigned, so they stay
 * null.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects
{
    public class EmptyTradeTicketOrderPO : IEmptyTradeTicketOrderPO
    {
        public EmptyTradeTicketOrderPO(string title)
        {
            Title = title;
        }

        public IThemeRepository ThemeRepository { get; }
        public ILocalizationProvider LocalizationProvider { get; }
        public string Title { get; }
        public bool Selected { get; set; }
    }
}
