/*
 * Declares the read-only pair the inbox campaign actions receive: a snackbar Guid and the campaign
 * object.
 */
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.InboxCampaign.Parameters.Interfaces;

public interface IInboxCampaignActionParameter
{
    Guid SnackbarId { get; }

    IInboxCampaignPO InboxCampaign { get; }
}
