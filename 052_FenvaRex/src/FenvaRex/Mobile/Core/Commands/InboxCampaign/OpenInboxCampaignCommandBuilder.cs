/*
 * Opens the detail view for a tapped campaign and passes it the whole list as well. When that view
 * closes and returns a campaign, this command deletes it through the holder's delete command. The
 * holder's ViewResumeSemaphore gates both steps. It has one permit, which
 * UnreadInboxCampaignsPO.OnAttachEvents gives back.
 */
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Commands.InboxCampaign;

public class OpenInboxCampaignCommandBuilder : AsyncGuardedDataContextCommandBuilder<IInboxCampaignsHolder, IInboxCampaignPO>, IOpenInboxCampaignCommandBuilder
{
    private readonly IExtendedMvxNavigationService _navigationService;

    public OpenInboxCampaignCommandBuilder(IExtendedMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(IInboxCampaignPO parameter, CancellationToken cancellationToken = default)
    {
        var inboxCampaignParameter = new InboxCampaignViewModelParameter(parameter, DataContext.InboxCampaigns);
            
        // Takes the single permit before navigating, so a second tap cannot open another detail
        // view until the list view reattaches and releases it.
        await DataContext.ViewResumeSemaphore.WaitAsync();

        var result = await _navigationService.Navigate<InboxCampaignViewModel, IInboxCampaignViewModelParameter, IInboxCampaignViewModelResult>(inboxCampaignParameter, InvocationOrigin);

        if (result != null && result.InboxCampaignPO != null)
        {
            // This second wait blocks until OnAttachEvents returns the permit, so the delete and
            // its undo snackbar run only once the list view is attached again.
            await DataContext.ViewResumeSemaphore.WaitAsync();

            await DataContext.DeleteInboxCampaignCommand.ExecuteAsync(result.InboxCampaignPO);

            // Gives the permit back so the next open can proceed.
            DataContext.ViewResumeSemaphore.Release();
        }
    }
}
