/*
 * Deletes one campaign through the inbox service, but only if it was still in the holder's
 * pending-removal collection. The campaign is removed from the collection first, so a second call
 * for the same campaign finds nothing and skips the service delete.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.InboxCampaign;

public class DeletePendingInboxCampaignAction : GuardedDataContextAction<IInboxCampaignsHolder, IInboxCampaignActionParameter>, IDeletePendingInboxCampaignAction
{
    private readonly ILocalyticsInboxService _localyticsInboxService;

    public DeletePendingInboxCampaignAction(ILocalyticsInboxService localyticsInboxService)
    {
        _localyticsInboxService = localyticsInboxService;
    }

    protected override async Task Execute(IInboxCampaignActionParameter parameter, CancellationToken cancellationToken = default)
    {
        // If Delete throws, the campaign has already left the pending collection, so the bulk
        // pending-delete action will not pick it up again.
        if (DataContext.InboxCampaignsToBeRemoved.Remove(parameter.InboxCampaign))
            await _localyticsInboxService.Delete(parameter.InboxCampaign);
    }
}
