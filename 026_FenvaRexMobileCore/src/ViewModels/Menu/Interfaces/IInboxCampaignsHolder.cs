/*
 * Contract for an object that holds inbox campaigns for display and raises property-change
 * notifications: an observable campaign list, an emptiness flag, a set of campaigns marked for
 * removal, commands to delete or open a single campaign, and a restore interaction.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces
{
    public interface IInboxCampaignsHolder : IMvxNotifyPropertyChanged
    {
        /// <summary>
        /// Both semaphores are exposed through the interface, so every piece of code that uses them
        /// must acquire and release them consistently; this one is separate from the general
        /// Semaphore.
        /// </summary>
        SemaphoreSlim ViewResumeSemaphore { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        SemaphoreSlim Semaphore { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ICiObservableCollection<IInboxCampaignPO> InboxCampaigns { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsInboxEmpty { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        /// <summary>
        /// Because this is an ISet, adding the same campaign twice keeps only one entry.
        /// </summary>
        ISet<IInboxCampaignPO> InboxCampaignsToBeRemoved { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IInboxCampaignPO> DeleteInboxCampaignCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IInboxCampaignPO> OpenInboxCampaignCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The interaction passes a TaskCompletionSource&lt;bool&gt;, so the receiver can answer
        /// asynchronously by completing it with true or false.
        /// </summary>
        ICiInteraction<TaskCompletionSource<bool>> WillRestoreInteraction { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
