/*
 * Input for the inbox campaign view model: one chosen campaign plus a list of campaigns, tied by
 * IResultParameter to the result type it expects back.
 */
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces
{
    /// <seealso cref="IResultParameter{FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces.IInboxCampaignViewModelResult}" />
    public interface IInboxCampaignViewModelParameter : IResultParameter<IInboxCampaignViewModelResult>
    {
        /// <summary>
        /// Nothing in this contract requires this campaign to be one of the InboxCampaigns items.
        /// </summary>
        IInboxCampaignPO SelectedInboxCampaign { get; }
        IList<IInboxCampaignPO> InboxCampaigns { get; }
    }
}
