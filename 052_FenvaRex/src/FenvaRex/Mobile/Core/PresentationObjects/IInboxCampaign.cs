namespace FenvaRex.Mobile.Core.PresentationObjects;

/// <summary>A campaign of the user's inbox as the messaging service delivers it; ReceivedDate is in seconds since the Unix epoch.</summary>
public interface IInboxCampaign
{
    long SortOrder { get; }

    long CampaignId { get; }

    string TitleText { get; }

    string SummaryText { get; }

    string ThumbnailUrl { get; }

    double ReceivedDate { get; }
}
