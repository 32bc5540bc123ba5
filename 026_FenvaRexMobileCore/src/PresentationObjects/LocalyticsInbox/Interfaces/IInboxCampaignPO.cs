using System;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces
{
    /// <summary>
    /// Represents a Localytics Inbox campaign presentation object
    /// </summary>
    public interface IInboxCampaignPO:IPOBase, ITextSourceHolder
    {
        /// <summary>
        /// Gets the inbox campaign.
        /// </summary>
        /// <value>
        /// The inbox.
        /// </value>
        IInboxCampaign InboxCampaign { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        InboxCampaignState State { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        long CampaignId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        String TitleText { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        String SummaryText { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        String ThumbnailUrl { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        String ThumbnailPlaceholder { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        DateTime ReceivedDate { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        long SortOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
