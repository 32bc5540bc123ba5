/*
 * Holds the inbox campaigns shown on the view, plus the shared state its commands coordinate
 * through. That state is two single-permit semaphores and the set of campaigns that are removed
 * but not yet committed. The constructor binds the open and delete command builders and the
 * delete-pending action to this object as data context, then builds the commands. OnAttachEvents
 * and OnDetachEvents bracket the time the view is attached. Attaching subscribes to collection
 * changes and returns the permit the open command holds. Detaching unsubscribes and commits
 * pending deletions.
 */
using FenvaRex.Mobile.Core.Actions.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Utilities;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Extensions.SemaphoreSlimExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox;

public class UnreadInboxCampaignsPO : POBase, IUnreadInboxCampaignsPO
{
    #region --Fields--

    private readonly IDeletePendingInboxCampaignsAction _deletePendingInboxCampaignsAction;

    public UnreadInboxCampaignsPO(IList<IInboxCampaignPO> inboxCampaigns,
        IOpenInboxCampaignCommandBuilder openInboxCampaignCommandBuilder,
        IDeleteInboxCampaignCommandBuilder deleteInboxCampaignCommandBuilder,
        IDeletePendingInboxCampaignsAction deletePendingInboxCampaignsAction,
        INavigateToViewModelCommandBuilder<InboxCampaignsViewModel> navigateToViewModelCommandBuilder)
    {
        // The view binds to this observable collection; the delete command removes items from it
        // directly.
        InboxCampaigns = new CiObservableCollection<IInboxCampaignPO>(inboxCampaigns);
        // A set, so adding the same campaign twice keeps one entry.
        InboxCampaignsToBeRemoved = new HashSet<IInboxCampaignPO>();
        WillRestoreInteraction = new CiInteraction<TaskCompletionSource<bool>>();

        NavigateToInboxCommand = navigateToViewModelCommandBuilder.BuildCommand();

        // All three get ViewModel as action source and this object as data context; the delete
        // builder forwards both to its own inner actions.
        ArrayUtils.Enclose<IExecutionContextHolder>(deletePendingInboxCampaignsAction, openInboxCampaignCommandBuilder, deleteInboxCampaignCommandBuilder)
            .AttachActionSource(ActionSource.ViewModel)
            .AttachDataContext(this);

        // This origin is passed on to the navigation call that opens the detail view.
        openInboxCampaignCommandBuilder
            .AttachInvocationOrigin(InvocationOrigin.UnreadInboxCampaignsPO);

        _deletePendingInboxCampaignsAction = deletePendingInboxCampaignsAction;

        OpenInboxCampaignCommand = openInboxCampaignCommandBuilder.BuildCommand();
        DeleteInboxCampaignCommand = deleteInboxCampaignCommandBuilder.BuildCommand();
    }

    #endregion

    #region --Interface properties--

    /// <summary>
    /// The delete command holds this from just before its list edit until its Finally.
    /// </summary>
    public SemaphoreSlim Semaphore { get; } = new(1, 1);
    /// <summary>
    /// The open command takes this before navigating and again before deleting; OnAttachEvents
    /// returns it.
    /// </summary>
    public SemaphoreSlim ViewResumeSemaphore { get; } = new(1, 1);
    public ICiObservableCollection<IInboxCampaignPO> InboxCampaigns { get; }
    public IMvxAsyncCommand NavigateToInboxCommand { get; }
    public ISet<IInboxCampaignPO> InboxCampaignsToBeRemoved { get; }
    public IMvxAsyncCommand<IInboxCampaignPO> DeleteInboxCampaignCommand { get; }
    public IMvxAsyncCommand<IInboxCampaignPO> OpenInboxCampaignCommand { get; }
    public ICiInteraction<TaskCompletionSource<bool>> WillRestoreInteraction { get; }
    
    public int Count => InboxCampaigns?.Count ?? 0;

    public bool IsInboxEmpty => Count == 0;

    #endregion

    #region --Interface methods--

    public void OnAttachEvents()
    {
        // Removing first keeps repeated attach calls from subscribing the handler twice.
        InboxCampaigns.CollectionChanged -= OnInboxCampaignsCollectionChanged;
        InboxCampaigns.CollectionChanged += OnInboxCampaignsCollectionChanged;

        // Returns the open command's permit when the view comes back, which unblocks a waiting
        // delete or the next open.
        ViewResumeSemaphore.TryRelease();
    }

    public void OnDetachEvents()
    {
        InboxCampaigns.CollectionChanged -= OnInboxCampaignsCollectionChanged;

        // Commits the deletions still waiting on their snackbar when the view goes away; the call
        // is not awaited.
        _deletePendingInboxCampaignsAction
            ?.ExecuteGuarded();
    }

    #endregion

    #region --Non-public events-

    /// <summary>
    /// Count and IsInboxEmpty both derive from the collection size, so each change raises both.
    /// </summary>
    private void OnInboxCampaignsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        RaisePropertyChanged(nameof(Count));
        RaisePropertyChanged(nameof(IsInboxEmpty));
    }

    #endregion
}
