/*
 * Deletes every campaign still pending removal through the inbox service, one at a time, and drops
 * each from the pending collection once its delete completes.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.InboxCampaign;

public class DeletePendingInboxCampaignsAction : GuardedDataContextAction<IInboxCampaignsHolder>, IDeletePendingInboxCampaignsAction
{
    private readonly ILocalyticsInboxService _localyticsInboxService;

    public DeletePendingInboxCampaignsAction(ILocalyticsInboxService localyticsInboxService)
    {
        _localyticsInboxService = localyticsInboxService;
    }

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        // ToList takes a snapshot, so removing items inside the loop does not break enumeration;
        // if a delete throws, that campaign and every campaign after it stay pending.
        foreach (var campaign in DataContext.InboxCampaignsToBeRemoved.ToList())
        {
            await _localyticsInboxService.Delete(campaign);
            DataContext.InboxCampaignsToBeRemoved.Remove(campaign);
        }
    }
}
