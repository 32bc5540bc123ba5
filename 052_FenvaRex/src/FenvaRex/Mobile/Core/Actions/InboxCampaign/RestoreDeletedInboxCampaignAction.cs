/*
 * Undoes a pending deletion in three steps. The campaign is taken out of the to-be-removed
 * collection, put back into InboxCampaigns at its sort position, and then the holder raises a
 * change for IsInboxEmpty.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Parameters.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.InboxCampaign;

public class RestoreDeletedInboxCampaignAction : GuardedDataContextAction<IInboxCampaignsHolder, IInboxCampaignActionParameter>, IRestoreDeletedInboxCampaignAction
{
    protected override async Task Execute(IInboxCampaignActionParameter parameter, CancellationToken cancellationToken = default)
    {
        // A campaign that is not pending removal is left alone, so repeated restores don't insert
        // duplicates.
        if (!DataContext.InboxCampaignsToBeRemoved.Remove(parameter.InboxCampaign))
            return;

        var campaigns = DataContext.InboxCampaigns;
        // Counts the leading items whose SortOrder is at most the campaign's. With orders 1, 3, 7
        // and 5 restored, the index is 2; equal orders go after existing ones.
        var index = campaigns.TakeWhile(c => c.SortOrder <= parameter.InboxCampaign.SortOrder).Count();
        campaigns.Insert(index, parameter.InboxCampaign);

        await DataContext.RaisePropertyChanged(nameof(DataContext.IsInboxEmpty));
    }
}
