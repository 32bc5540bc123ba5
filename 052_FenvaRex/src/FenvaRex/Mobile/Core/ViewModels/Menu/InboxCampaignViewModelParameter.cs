/*
 * Carries the campaign list and the selected campaign into the single-campaign view, which looks
 * up the selected item's index in that list. OnResult is optional and can be set after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Menu;

public class InboxCampaignViewModelParameter : IInboxCampaignViewModelParameter
{
    public InboxCampaignViewModelParameter(
        IInboxCampaignPO selectedInboxCampaign,
        IList<IInboxCampaignPO> inboxCampaigns)
    {
        SelectedInboxCampaign = selectedInboxCampaign;
        InboxCampaigns = inboxCampaigns;
    }

    public IInboxCampaignPO SelectedInboxCampaign { get; }
    public IList<IInboxCampaignPO> InboxCampaigns { get; }

    public Func<IInboxCampaignViewModelResult, Task>? OnResult { get; set; }
}
