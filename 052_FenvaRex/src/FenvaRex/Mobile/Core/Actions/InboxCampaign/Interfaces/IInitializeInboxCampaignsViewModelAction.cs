/*
 * Declares a memberless guarded data-context action whose data context is an
 * IInboxCampaignsViewModel.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;

public interface IInitializeInboxCampaignsViewModelAction : IGuardedDataContextAction<IInboxCampaignsViewModel>
{
}
