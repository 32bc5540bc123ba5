/*
 * Declares a memberless async guarded command builder whose data context is an
 * IInboxCampaignViewModel.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;

public interface ICloseInboxCampaignCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IInboxCampaignViewModel>
{
}
