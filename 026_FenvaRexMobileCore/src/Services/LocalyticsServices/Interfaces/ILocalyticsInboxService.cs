using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces
{
    public interface ILocalyticsInboxService
    {
        /// <summary>The campaigns of the platform's message inbox, each with its read state.</summary>
        Task<IReadOnlyList<IInboxCampaignPO>> GetInboxCampaigns();

        Task MarkAsRead(IInboxCampaignPO inboxCampaignPO);

        /// <summary>Deletes the campaign from the platform's message inbox.</summary>
        Task Delete(IInboxCampaignPO inboxCampaignPO);
    }
}
