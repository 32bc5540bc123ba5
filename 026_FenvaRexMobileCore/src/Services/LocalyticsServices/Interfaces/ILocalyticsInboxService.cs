using System.Threading.Tasks;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces
{
    public interface ILocalyticsInboxService
    {
        Task MarkAsRead(IInboxCampaignPO inboxCampaignPO);
    }
}
