/*
 * Holds the one campaign handed back as the result of the single-campaign view, fixed at
 * construction.
 */
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Menu;

public class InboxCampaignViewModelResult : IInboxCampaignViewModelResult
{
    public InboxCampaignViewModelResult(IInboxCampaignPO inboxCampaignPO)
    {
        InboxCampaignPO = inboxCampaignPO;
    }

    public IInboxCampaignPO InboxCampaignPO { get; }
}
