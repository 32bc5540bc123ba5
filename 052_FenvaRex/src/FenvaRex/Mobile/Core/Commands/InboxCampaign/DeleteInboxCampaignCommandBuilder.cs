/*
 * Removes a campaign from the inbox list straight away and offers an undo snackbar before the
 * deletion is committed. Executing first commits any earlier pending deletions. Then, under the
 * holder's Semaphore, it drops the campaign from the visible collection and records it in
 * InboxCampaignsToBeRemoved. The snackbar's Undo button runs the restore action, while tapping the
 * snackbar or letting it expire runs the delete-pending action for that one campaign. All three
 * actions are bound to the same action source and data context as this builder, so they work on
 * the same holder.
 */
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Parameters;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;

using MvvmCross.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Commands.InboxCampaign;

public class DeleteInboxCampaignCommandBuilder : AsyncGuardedDataContextCommandBuilder<IInboxCampaignsHolder, IInboxCampaignPO>, IDeleteInboxCampaignCommandBuilder
{
    private readonly IDeletePendingInboxCampaignsAction _deletePendingInboxCampaignsAction;
    private readonly IRestoreDeletedInboxCampaignAction _restoreDeletedInboxCampaignAction;
    private readonly IDeletePendingInboxCampaignAction _deletePendingInboxCampaignAction;

    public DeleteInboxCampaignCommandBuilder(IDeletePendingInboxCampaignsAction deletePendingInboxCampaignsAction,
        IRestoreDeletedInboxCampaignAction restoreDeletedInboxCampaignAction,
        IDeletePendingInboxCampaignAction deletePendingInboxCampaignAction)
    {
        _deletePendingInboxCampaignsAction = deletePendingInboxCampaignsAction;
        _restoreDeletedInboxCampaignAction = restoreDeletedInboxCampaignAction;
        _deletePendingInboxCampaignAction = deletePendingInboxCampaignAction;
    }

    protected override bool ShouldNotifyAboutLongOperation => false;

    /// <summary>
    /// Forwards the source to every inner action so that they run under the same source as this
    /// command.
    /// </summary>
    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);

        _deletePendingInboxCampaignAction
            .AttachActionSource(actionSource);

        _deletePendingInboxCampaignsAction
            .AttachActionSource(actionSource);

        _restoreDeletedInboxCampaignAction
            .AttachActionSource(actionSource);
    }

    /// <summary>
    /// The inner actions get the same holder, so restore and delete-pending act on the
    /// InboxCampaigns and InboxCampaignsToBeRemoved that ExecuteCommandAction changes.
    /// </summary>
    protected override void OnDataContextAttached(IInboxCampaignsHolder dataContext)
    {
        base.OnDataContextAttached(dataContext);

        _deletePendingInboxCampaignAction
            .AttachDataContext(dataContext);

        _deletePendingInboxCampaignsAction
            .AttachDataContext(dataContext);

        _restoreDeletedInboxCampaignAction
            .AttachDataContext(dataContext);
    }

    protected override async Task ExecuteCommandAction(IInboxCampaignPO parameter, CancellationToken cancellationToken = default)
    {
        // Commits deletions still pending from an earlier snackbar before this campaign joins the
        // removal set.
        await _deletePendingInboxCampaignsAction.ExecuteGuarded();

        // The permit taken here is not released in this method but in Finally, so the list edits
        // below are serialized with every other user of the holder's Semaphore.
        await DataContext.Semaphore.WaitAsync();

        DataContext.InboxCampaigns.Remove(parameter);

        // Raised explicitly and not awaited; the holder's own collection handler raises it too,
        // but only while its events are attached.
        DataContext.RaisePropertyChanged(nameof(DataContext.IsInboxEmpty))
            .FireAndForget();

        // The campaign stays in this set, out of the visible list, until the snackbar's restore or
        // delete-pending command acts on it.
        DataContext.InboxCampaignsToBeRemoved.Add(parameter);

        var snackbarPayload = CreateSnackbarPayload(parameter);

        Messenger.RequestDisplayingSnackbar(this, snackbarPayload);
    }

    /// <summary>
    /// Returns the Semaphore permit taken in ExecuteCommandAction.
    /// </summary>
    protected override void Finally()
    {
        base.Finally();
        
        DataContext.Semaphore.Release();
    }

    private SnackbarPayload CreateSnackbarPayload(IInboxCampaignPO inboxCampaignPO)
    {
        // One id is shared by the snackbar and the action parameter, which links each snackbar to
        // the campaign its commands act on.
        var snackbarId = Guid.NewGuid();

        var parameter = new InboxCampaignActionParameter(snackbarId, inboxCampaignPO);

        var markCampaignAsDeletedCommand = CreateMarkInboxCampaignAsDeletedCommand(parameter);
        var restoreInboxCampaignCommand = CreateRestoreInboxCampaignCommand(parameter);

        // With ExpiresIn at 5 seconds the user has that long to tap Undo; tapping the snackbar
        // body or waiting commits the deletion, because both slots hold the same command.
        return new SnackbarPayload
        {
            Id = snackbarId,
            Key = "InboxCampaignHasBeenRemoved",
            Message = LocalizationProvider["InboxCampaignsViewModelRemovedMessageSnackbarMessage"],
            ButtonText = LocalizationProvider["Undo"],
            ExpiresIn = TimeSpan.FromSeconds(5),
            ActionButtonTappedCommand = restoreInboxCampaignCommand,
            SnackbarTappedCommand = markCampaignAsDeletedCommand,
            SnackbarExpiredCommand = markCampaignAsDeletedCommand
        };
    }

    private MvxAsyncCommand CreateRestoreInboxCampaignCommand(IInboxCampaignActionParameter parameter)
    {
        return new MvxAsyncCommand(async () =>
        {
            await _restoreDeletedInboxCampaignAction.ExecuteGuarded(parameter);
        });
    }

    private MvxAsyncCommand CreateMarkInboxCampaignAsDeletedCommand(IInboxCampaignActionParameter parameter)
    {
        return new MvxAsyncCommand(async () =>
        {
            await _deletePendingInboxCampaignAction.ExecuteGuarded(parameter);
        });
    }
}
