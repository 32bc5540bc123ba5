/*
 * Declares a memberless async guarded command builder typed on IInboxCampaignPO, with no data
 * context type.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;

public interface IMarkAsReadCommandBuilder : IAsyncGuardedCommandBuilder<IInboxCampaignPO>
{
}
