/*
 * Wraps an IInboxCampaign for display. Identifiers pass straight through. Null or empty title and
 * summary become a single space, and an empty thumbnail URL becomes the placeholder name. The
 * received date is converted to local time. State is the only mutable value, and it notifies only
 * when it actually changes.
 */
using System;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions.StringExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox;

public class InboxCampaignPO : POBase, IInboxCampaignPO
{
    private InboxCampaignState _state;

    public InboxCampaignPO(IInboxCampaign inboxCampaign)
    {
        InboxCampaign = inboxCampaign;
    }

    public IInboxCampaign InboxCampaign { get; }

    public InboxCampaignState State
    {
        get => _state;
        set
        {
            if (_state == value)
            {
                return;
            }

            _state = value;
            RaisePropertyChanged(() => State);
        }
    }

    public long SortOrder => InboxCampaign.SortOrder;

    public long CampaignId => InboxCampaign.CampaignId;

    public string TitleText => InboxCampaign.TitleText.WhenNullOrEmptyUse(" ");

    public string SummaryText => InboxCampaign.SummaryText.WhenNullOrEmptyUse(" ");

    public string ThumbnailUrl => InboxCampaign.ThumbnailUrl.WhenNullOrEmptyUse(ThumbnailPlaceholder);

    public string ThumbnailPlaceholder => "Inbox_Campaign_Placeholder";

    /// <summary>
    /// The raw value counts seconds after the Unix epoch in UTC and is then shifted to local time.
    /// For example, 86400 is exactly one day after the epoch, before that shift.
    /// </summary>
    public DateTime ReceivedDate => DateTime.UnixEpoch.AddSeconds(InboxCampaign.ReceivedDate).ToLocalTime();
}
