/*
 * Marks an inbox campaign as read through the inbox service when the command runs.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Commands.InboxCampaign;

public class MarkAsReadCommandBuilder : AsyncGuardedCommandBuilder<IInboxCampaignPO>, IMarkAsReadCommandBuilder
{
    private readonly ILocalyticsInboxService _localyticsInboxService;

    public MarkAsReadCommandBuilder(ILocalyticsInboxService localyticsInboxService)
    {
        _localyticsInboxService = localyticsInboxService;
    }

    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(IInboxCampaignPO parameter, CancellationToken cancellationToken = default)
    {
        // Campaigns in any state other than Unread are skipped, so the service is only ever called
        // for an unread one.
        if (parameter.State == InboxCampaignState.Unread)
        {
            await _localyticsInboxService.MarkAsRead(parameter);
        }
    }
}
