// Part of the stand-in for the phone platform: the marketing SDK's message inbox. Campaigns arrive with the host's
// `campaign <id> <title>` command; a campaign marked as read or deleted is remembered and printed.
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;

namespace FenvaRex.Host;

public class ConsoleInbox : ILocalyticsInboxService
{
    private readonly TextWriter _output;
    private readonly List<IInboxCampaignPO> _campaigns = new();
    private readonly HashSet<long> _readCampaignIds = new();

    public ConsoleInbox(TextWriter output)
    {
        _output = output;
    }

    public void Receive(long campaignId, string title) =>
        _campaigns.Add(new InboxCampaignPO(new CommonInboxCampaign(_campaigns.Count, campaignId, title, "", "",
            DateTimeOffset.UtcNow.ToUnixTimeSeconds(), null)));

    public Task<IReadOnlyList<IInboxCampaignPO>> GetInboxCampaigns() => Task.FromResult<IReadOnlyList<IInboxCampaignPO>>(_campaigns.ToList());

    public Task MarkAsRead(IInboxCampaignPO inboxCampaignPO)
    {
        if (_readCampaignIds.Add(inboxCampaignPO.CampaignId))
            _output.WriteLine($"[inbox] campaign {inboxCampaignPO.CampaignId} read");
        inboxCampaignPO.State = InboxCampaignState.Read;
        return Task.CompletedTask;
    }

    public Task Delete(IInboxCampaignPO inboxCampaignPO)
    {
        if (_campaigns.RemoveAll(c => c.CampaignId == inboxCampaignPO.CampaignId) > 0)
            _output.WriteLine($"[inbox] campaign {inboxCampaignPO.CampaignId} deleted");
        inboxCampaignPO.State = InboxCampaignState.Deleted;
        return Task.CompletedTask;
    }
}
