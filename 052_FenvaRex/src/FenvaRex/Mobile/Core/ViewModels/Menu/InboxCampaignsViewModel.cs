/*
 * Drives the inbox list screen. The constructor attaches a view-model action source and this view
 * model as data context to the four actions and builders. It then tags the open builder with the
 * Inbox origin and builds the open and delete commands. Initialization runs the initialize action.
 * Pending deletions are flushed when the view pauses, or when an application-state message reports
 * the app went to the background. Two single-slot semaphores are exposed for coordination; here
 * only ViewResumeSemaphore is released, on resume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Extensions.SemaphoreSlimExtensions;
using FenvaRex.Mobile.Core.Messenger.Observers;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Utilities;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using SOLRIRO.Notifications.SecureMessaging;

namespace FenvaRex.Mobile.Core.ViewModels.Menu;

[TitleAttribute("InboxCampaignsViewModelTitle")]
public class InboxCampaignsViewModel : ViewModelBase, IInboxCampaignsViewModel, IApplicationStateChanged
{
    private readonly IDeletePendingInboxCampaignsAction _deletePendingInboxCampaignsAction;
    private readonly IInitializeInboxCampaignsViewModelAction _initializeInboxCampaignsViewModelAction;

    /// <summary>
    /// A non-null value keeps IsInboxEmpty false even when there are no campaigns.
    /// </summary>
    private SecureMessagesPO? _secureMessage;

    public InboxCampaignsViewModel(
        IInitializeInboxCampaignsViewModelAction initializeInboxCampaignsViewModelAction,
        IOpenInboxCampaignCommandBuilder openInboxCampaignCommandBuilder,
        IDeleteInboxCampaignCommandBuilder deleteInboxCampaignCommandBuilder,
        IDeletePendingInboxCampaignsAction deletePendingInboxCampaignsAction)
    {
        // Both semaphores start with one free slot and allow at most one, so only one waiter
        // passes at a time.
        ViewResumeSemaphore = new SemaphoreSlim(1, 1);
        Semaphore = new SemaphoreSlim(1, 1);
        InboxCampaigns = new CiObservableCollection<IInboxCampaignPO>();
        InboxCampaignsToBeRemoved = new HashSet<IInboxCampaignPO>();

        // Grouping the four holders lets one chained call give all of them the same action source
        // and data context.
        var actions = ArrayUtils.Enclose(new IExecutionContextHolder[]
        {
            initializeInboxCampaignsViewModelAction,
            deletePendingInboxCampaignsAction,
            openInboxCampaignCommandBuilder,
            deleteInboxCampaignCommandBuilder
        });

        actions
            .AttachActionSource(ActionSource.ViewModel)
            .AttachDataContext(this);

        // Only opened campaigns carry the Inbox origin. This is attached, like the calls above,
        // before BuildCommand runs below.
        openInboxCampaignCommandBuilder
            .AttachInvocationOrigin(InvocationOrigin.Inbox);

        _deletePendingInboxCampaignsAction = deletePendingInboxCampaignsAction;
        _initializeInboxCampaignsViewModelAction = initializeInboxCampaignsViewModelAction;
        OpenInboxCampaignCommand = openInboxCampaignCommandBuilder.BuildCommand();
        DeleteInboxCampaignCommand = deleteInboxCampaignCommandBuilder.BuildCommand();
    }

    public SemaphoreSlim ViewResumeSemaphore { get; }

    public SemaphoreSlim Semaphore { get; }

    public SecureMessagesPO? SecureMessage
    {
        get => _secureMessage;

        set
        {
            // Skips redundant notifications. IsInboxEmpty is raised as well because it depends on
            // SecureMessage.
            if (Equals(_secureMessage, value))
            {
                return;
            }

            _secureMessage = value;

            RaisePropertyChanged(() => IsInboxEmpty);
            RaisePropertyChanged(() => SecureMessage);
        }
    }

    /// <summary>
    /// False while IsBusy is true, whatever the content. Changes to InboxCampaigns or IsBusy do not
    /// raise this property here.
    /// </summary>
    public bool IsInboxEmpty => !IsBusy && !InboxCampaigns.Any() && SecureMessage is null;

    public ICiObservableCollection<IInboxCampaignPO> InboxCampaigns { get; }

    /// <summary>
    /// A set, so adding the same campaign twice keeps one entry.
    /// </summary>
    public ISet<IInboxCampaignPO> InboxCampaignsToBeRemoved { get; }

    public IMvxAsyncCommand<IInboxCampaignPO> OpenInboxCampaignCommand { get; }

    public ICiInteraction<TaskCompletionSource<bool>> WillRestoreInteraction { get; } = new CiInteraction<TaskCompletionSource<bool>>();

    public IMvxAsyncCommand<IInboxCampaignPO> DeleteInboxCampaignCommand { get; }

    /// <summary>
    /// Builds a new array on each access.
    /// </summary>
    private static string[] SnackbarsToDismiss => new[] {"InboxCampaignHasBeenRemoved"};

    public void RequestDismissingSnackbars()
    {
        Messenger.RequestDismissingSnackbar(this, SnackbarsToDismiss);
    }

    public override void ViewResume()
    {
        base.ViewResume();

        // The base resume runs first, then anything waiting on the resume semaphore may continue.
        ViewResumeSemaphore.TryRelease();
    }

    /// <summary>
    /// The base pause runs first. The deletion then continues asynchronously, and the caller does
    /// not wait for it.
    /// </summary>
    public override async void ViewPause()
    {
        base.ViewPause();

        await _deletePendingInboxCampaignsAction.ExecuteGuarded();
    }

    /// <summary>
    /// Only the background state triggers deletion; every other state is ignored.
    /// </summary>
    public async Task ApplicationStateChanged(ApplicationState state)
    {
        if (state == ApplicationState.InBackground)
        {
            await _deletePendingInboxCampaignsAction.ExecuteGuarded();
        }
    }

    protected override IEnumerable<IMessageObserver> GetObservers()
    {
        // The observer is built with this view model and is set to stop when the view disappears.
        // From then on, ViewPause is what flushes deletions.
        yield return new ApplicationStateChangedMessageObserver(this)
        {
            ShouldStopOnDisappearing = true
        };
    }

    protected override async Task InitializeViewModel()
    {
        // Base initialization finishes before the initialize action runs.
        await base.InitializeViewModel();

        await _initializeInboxCampaignsViewModelAction.ExecuteGuarded();
    }
}
