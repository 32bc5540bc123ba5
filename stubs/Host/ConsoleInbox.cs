// Part of the stand-in for the phone platform: the marketing SDK's message inbox; a campaign marked as read is remembered and printed.
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;

namespace FenvaRex.Host;

public class ConsoleInbox : ILocalyticsInboxService
{
    private readonly TextWriter _output;
    private readonly HashSet<long> _readCampaignIds = new();

    public ConsoleInbox(TextWriter output)
    {
        _output = output;
    }

    public Task MarkAsRead(IInboxCampaignPO inboxCampaignPO)
    {
        if (_readCampaignIds.Add(inboxCampaignPO.CampaignId))
            _output.WriteLine($"[inbox] campaign {inboxCampaignPO.CampaignId} read");
        inboxCampaignPO.State = InboxCampaignState.Read;
        return Task.CompletedTask;
    }
}
