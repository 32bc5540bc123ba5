/*
 * Holds a campaign's values exactly as supplied, with no checks or defaults. Null or empty texts
 * therefore reach InboxCampaignPO, which substitutes display fallbacks. ReceivedDate is read there
 * as seconds since the Unix epoch.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects;

public class CommonInboxCampaign : IInboxCampaign
{
    public CommonInboxCampaign(
        long sortOrder,
        long campaignId,
        string titleText,
        string summaryText,
        string thumbnailUrl,
        double receivedDate,
        object handle)
    {
        SortOrder = sortOrder;
        CampaignId = campaignId;
        TitleText = titleText;
        SummaryText = summaryText;
        ThumbnailUrl = thumbnailUrl;
        ReceivedDate = receivedDate;
        Handle = handle;
    }

    public long SortOrder { get; }

    public long CampaignId { get; }

    public string TitleText { get; }

    public string SummaryText { get; }

    public string ThumbnailUrl { get; }

    public double ReceivedDate { get; }

    /// <summary>
    /// Kept as an opaque object; nothing here reads it.
    /// </summary>
    public object Handle { get; }
}
