/*
 * Result from the inbox campaign view model, carrying a single campaign.
 */
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces
{
    public interface IInboxCampaignViewModelResult
    {
        IInboxCampaignPO InboxCampaignPO { get; }
    }
}
