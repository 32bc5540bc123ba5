/*
 * Adds a readable and writable secure message to the members inherited from IInboxCampaignsHolder.
 */
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Notifications.SecureMessaging;

namespace FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces
{
    public interface IInboxCampaignsViewModel : IInboxCampaignsHolder
    {
        SecureMessagesPO SecureMessage { get; set; }
    }
}
