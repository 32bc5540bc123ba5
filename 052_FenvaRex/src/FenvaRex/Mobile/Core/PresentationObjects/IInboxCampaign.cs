/*
 * Declares read-only campaign fields: sort order, campaign id, title, summary, thumbnail URL and
 * received date.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects;

public interface IInboxCampaign
{
    long SortOrder { get; }

    long CampaignId { get; }

    string TitleText { get; }

    string SummaryText { get; }

    string ThumbnailUrl { get; }

    double ReceivedDate { get; }
}
