/*
 * Async access to Localytics inbox campaigns: fetch them as presentation objects, mark one as
 * read, or delete one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces
{
    public interface ILocalyticsInboxService
    {
        Task<IReadOnlyList<IInboxCampaignPO>> GetInboxCampaigns();

        Task MarkAsRead(IInboxCampaignPO inboxCampaignPO);

        Task Delete(IInboxCampaignPO inboxCampaignPO);
    }
}
