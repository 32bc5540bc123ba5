/*
 * Deletes a price alert with a short undo window. Running the command removes the item from the
 * visible list at once, stores its position and snackbar in the data context's
 * AlertForDeletionInfo, and shows a snackbar. Tapping the snackbar's button reinserts the item.
 * When the snackbar expires, the delete action runs and removes the alert from the repository. The
 * builder attaches its own data context to that action, so both read and write the same pending
 * entry.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Commands;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Commands;

public class DeleteWithUndoPriceAlertCommandBuilder
    : AsyncGuardedDataContextCommandBuilder<IPriceAlertsPO, IPriceAlertItemPO>,
        IDeleteWithUndoPriceAlertCommandBuilder
{
    private readonly IDeleteAlertAndHideSnackbarAction _deleteAlertAndHideSnackbarAction;

    public DeleteWithUndoPriceAlertCommandBuilder(IDeleteAlertAndHideSnackbarAction deleteAlertAndHideSnackbarAction)
    {
        _deleteAlertAndHideSnackbarAction = deleteAlertAndHideSnackbarAction;
    }

    private AlertForDeletionInfo? Info
    {
        get => DataContext.AlertForDeletionInfo;
        set => DataContext.AlertForDeletionInfo = value;
    }

    protected override void OnDataContextAttached(IPriceAlertsPO dataContext)
    {
        base.OnDataContextAttached(dataContext);

        _deleteAlertAndHideSnackbarAction.AttachDataContext(dataContext);
    }

    protected override async Task ExecuteCommandAction(
        IPriceAlertItemPO parameter,
        CancellationToken cancellationToken = default)
    {
        if (parameter is not IPriceAlertPO priceAlertPO)
        {
            return;
        }

        DataContext.RequestDismissingSnackbars();

        // Commits any earlier pending deletion before Info is overwritten. Otherwise that alert
        // would stay off the list but would never be deleted in the repository.
        await _deleteAlertAndHideSnackbarAction.ExecuteGuarded(cancellationToken);

        Info = PrepareAlertForDeletion(priceAlertPO);

        Messenger.Publish(SnackbarMessage.ShowSnackbar(this, Info.SnackbarPayload));
    }

    private AlertForDeletionInfo PrepareAlertForDeletion(IPriceAlertPO priceAlertPO)
    {
        // The index is kept so undo puts the item back where it was. For example, deleting B from
        // [A, B, C] stores index 1 and leaves [A, C]; undo then inserts B at 1.
        var index = DataContext.PriceAlerts.ToList().FindIndex(priceAlert => ((IPriceAlertPO)priceAlert).AlertId == priceAlertPO.AlertId);

        DataContext.PriceAlerts.RemoveAt(index);

        var snackbarPayload = new SnackbarPayload
        {
            Key = "AlertHasBeenUpdated",
            Message = DataContext.LocalizationProvider?["PriceAlertHasBeenDeleted"],
            ButtonText = DataContext.LocalizationProvider?["Undo"],
            ExpiresIn = TimeSpan.FromSeconds(5),
            ActionButtonTappedCommand = new MvxAsyncCommand(UndoAlertDeletionAndHideSnackbar),
            SnackbarExpiredCommand =
            new MvxAsyncCommand(cancellationToken =>
                _deleteAlertAndHideSnackbarAction.ExecuteGuarded(cancellationToken))
        };

        // Called after every change to PriceAlerts in this class, both here and in undo.
        DataContext.AddOrRemovePriceAlertFooterPO();

        return new AlertForDeletionInfo(index, priceAlertPO, snackbarPayload);
    }

    private Task UndoAlertDeletionAndHideSnackbar()
    {
        if (Info == null)
        {
            return Task.CompletedTask;
        }

        // Reinserts at the stored index. Info is then cleared, so a later expiry of this snackbar
        // finds nothing to delete.
        DataContext.PriceAlerts.Insert(Info.Index, Info.Item);

        Messenger.Publish(SnackbarMessage.HideSnackbar(this, Info.SnackbarPayload.Id));

        Info = null;

        DataContext.AddOrRemovePriceAlertFooterPO();

        return Task.CompletedTask;
    }
}
