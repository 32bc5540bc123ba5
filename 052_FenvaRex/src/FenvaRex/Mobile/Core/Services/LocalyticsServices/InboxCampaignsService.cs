/*
 * Turns the campaigns returned by ILocalyticsInboxService into an UnreadInboxCampaignsPO and
 * raises it on the registered holder's UnreadInboxCampaignsUpdated event. Two fields gate that
 * push: the holder set by SetHolderViewModel and the paused flag, so RaiseUnreadCampaigns does
 * nothing without a holder or while paused. Initialize clears the pause and raises at once, Pause
 * stops pushes but keeps the holder, and Clear drops the holder and pauses. After Clear, both
 * SetHolderViewModel and Initialize are needed again. Each push gets freshly created command
 * builders and a fresh action from the injected factories.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu;

namespace FenvaRex.Mobile.Core.Services.LocalyticsServices;

public class InboxCampaignsService : IInboxCampaignsService
{
    private readonly ILocalyticsInboxService _localyticsInboxService;
    private readonly Func<IOpenInboxCampaignCommandBuilder> _openInboxCampaignCommandBuilder;
    private readonly Func<IDeleteInboxCampaignCommandBuilder> _deleteInboxCampaignCommandBuilder;
    private readonly Func<IDeletePendingInboxCampaignsAction> _deletePendingInboxCampaignsAction;
    private readonly Func<INavigateToViewModelCommandBuilder<InboxCampaignsViewModel>> _navigateToInboxCommandBuilder;
    private IUnreadInboxCampaignsPOHolderViewModel _holder;
    /// <summary>
    /// Starts false, so a registered holder receives updates even before Initialize is called.
    /// </summary>
    private bool _isPaused;

    public InboxCampaignsService(ILocalyticsInboxService localyticsInboxService,
        Func<IOpenInboxCampaignCommandBuilder> openInboxCampaignCommandBuilder,
        Func<IDeleteInboxCampaignCommandBuilder> deleteInboxCampaignCommandBuilder,
        Func<IDeletePendingInboxCampaignsAction> deletePendingInboxCampaignsAction,
        Func<INavigateToViewModelCommandBuilder<InboxCampaignsViewModel>> navigateToInboxCommandBuilder)
    {
        _localyticsInboxService = localyticsInboxService;
        _openInboxCampaignCommandBuilder = openInboxCampaignCommandBuilder;
        _deleteInboxCampaignCommandBuilder = deleteInboxCampaignCommandBuilder;
        _deletePendingInboxCampaignsAction = deletePendingInboxCampaignsAction;
        _navigateToInboxCommandBuilder = navigateToInboxCommandBuilder;
    }

    public Task Initialize()
    {
        _isPaused = false;
        return RaiseUnreadCampaigns();
    }

    public void SetHolderViewModel(IUnreadInboxCampaignsPOHolderViewModel unreadInboxCampaignsPOHolderViewModel) =>
        _holder = unreadInboxCampaignsPOHolderViewModel;

    public void Clear()
    {
        _holder = null;
        _isPaused = true;
    }

    public void Pause() => _isPaused = true;

    public async Task RaiseUnreadCampaigns()
    {
        // Read once: the event goes to this holder even if Clear or Pause runs while campaigns are
        // fetched, since neither field is checked again after the await.
        var holder = _holder;
        if (holder == null || _isPaused)
            return;

        var campaigns = await _localyticsInboxService.GetInboxCampaigns();
        // Keeps only unread campaigns, in ascending SortOrder; an empty list is still raised.
        var unread = campaigns.Where(c => c.State == InboxCampaignState.Unread).OrderBy(c => c.SortOrder).ToList();
        holder.UnreadInboxCampaignsUpdated.Raise(new UnreadInboxCampaignsPO(unread, _openInboxCampaignCommandBuilder(),
            _deleteInboxCampaignCommandBuilder(), _deletePendingInboxCampaignsAction(), _navigateToInboxCommandBuilder()));
    }
}
