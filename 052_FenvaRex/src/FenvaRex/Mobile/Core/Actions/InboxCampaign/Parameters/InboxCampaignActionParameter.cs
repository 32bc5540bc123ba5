/*
 * Immutable record pairing a snackbar Guid with the inbox campaign object it concerns; record
 * equality compares both values.
 */
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Parameters.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.InboxCampaign.Parameters;

public record InboxCampaignActionParameter(Guid SnackbarId, IInboxCampaignPO InboxCampaign) : IInboxCampaignActionParameter;
