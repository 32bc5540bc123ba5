/*
 * Reloads the view model's inbox campaigns from the service, sorted by SortOrder, and then raises
 * a change notification for IsInboxEmpty.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.InboxCampaign;

public class InitializeInboxCampaignsViewModelAction : GuardedDataContextAction<IInboxCampaignsViewModel>, IInitializeInboxCampaignsViewModelAction
{
    private readonly ILocalyticsInboxService _localyticsInboxService;

    public InitializeInboxCampaignsViewModelAction(ILocalyticsInboxService localyticsInboxService)
    {
        _localyticsInboxService = localyticsInboxService;
    }

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        // The fetch runs before Clear, so the old list stays in place while the call is pending
        // and is kept if the call throws.
        var campaigns = await _localyticsInboxService.GetInboxCampaigns();

        DataContext.InboxCampaigns.Clear();
        // OrderBy is a stable sort, so campaigns with equal SortOrder keep the order the service
        // returned them in.
        foreach (var campaign in campaigns.OrderBy(c => c.SortOrder))
            DataContext.InboxCampaigns.Add(campaign);

        // Raised explicitly after the refill, so bindings read IsInboxEmpty only once the list is
        // final.
        await DataContext.RaisePropertyChanged(nameof(DataContext.IsInboxEmpty));
    }
}
