/*
 * Contract for a view model that exposes an interaction carrying unread inbox campaign data.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IUnreadInboxCampaignsPOHolderViewModel
    {
        ICiInteraction<IUnreadInboxCampaignsPO> UnreadInboxCampaignsUpdated { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
