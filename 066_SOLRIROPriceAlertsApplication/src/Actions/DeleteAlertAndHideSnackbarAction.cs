/*
 * Commits a price alert deletion that was left pending for undo. It reads the pending entry from
 * the shared data context, hides that entry's snackbar, clears the entry and then deletes the
 * alert in the repository. With no pending entry it does nothing.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Messenger.Messages;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using SOLRIRO.PriceAlerts.Application.Repositories;

namespace SOLRIRO.PriceAlerts.Application.Actions;

public class DeleteAlertAndHideSnackbarAction : GuardedDataContextAction<IPriceAlertsPO>, IDeleteAlertAndHideSnackbarAction
{
    private readonly IPriceAlertsRepository _priceAlertsRepository;
    private readonly IMvxMessenger _messenger;

    public DeleteAlertAndHideSnackbarAction(IPriceAlertsRepository priceAlertsRepository, IMvxMessenger messenger)
    {
        _priceAlertsRepository = priceAlertsRepository;
        _messenger = messenger;
    }

    private AlertForDeletionInfo? Info
    {
        get => DataContext.AlertForDeletionInfo;
        set => DataContext.AlertForDeletionInfo = value;
    }

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        if (Info == null)
        {
            return;
        }

        // The id is read before Info is cleared, since it cannot be reached afterwards.
        var alertId = Info.Item.AlertId;

        _messenger.Publish(SnackbarMessage.HideSnackbar(this, Info.SnackbarPayload.Id));

        // Info is cleared before the await, so an undo or a second trigger during the repository
        // call finds no entry and returns.
        Info = null;

        // Passing CancellationToken.None means cancelling the triggering command does not stop the
        // deletion.
        await _priceAlertsRepository.DeletePriceAlert(alertId, CancellationToken.None);
    }
}
