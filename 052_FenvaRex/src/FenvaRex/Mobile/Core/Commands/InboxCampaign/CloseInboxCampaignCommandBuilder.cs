/*
 * Closes the inbox campaign detail view model and hands its currently selected campaign back to
 * the caller through the navigation service. The data context is the detail view model being
 * closed.
 */
using FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Utilities;
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.Commands.InboxCampaign;

public class CloseInboxCampaignCommandBuilder : AsyncGuardedDataContextCommandBuilder<IInboxCampaignViewModel>, ICloseInboxCampaignCommandBuilder
{
    #region --Fields--

    private readonly IExtendedMvxNavigationService _navigationService;

    public CloseInboxCampaignCommandBuilder(IExtendedMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    #endregion

    #region --Overrides--

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        // The result wraps the selected campaign. OpenInboxCampaignCommandBuilder deletes that
        // campaign from the list when it is not null, so passing the selection here is how the
        // detail view asks for a deletion; a null selection closes the view without one.
        var result = new InboxCampaignViewModelResult(DataContext.SelectedInboxCampaignPO);

        await _navigationService.Close<IInboxCampaignViewModelParameter, IInboxCampaignViewModelResult>(DataContext, result, cancellationToken);
    }

    #endregion
}
