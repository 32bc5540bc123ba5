/*
 * Exposes unread inbox campaigns together with their count and an async command that navigates to
 * the inbox. It also declares a pair of hooks for attaching and detaching event handlers, and it
 * inherits the campaigns holder and base presentation contracts.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces
{
    public interface IUnreadInboxCampaignsPO : IInboxCampaignsHolder, IPOBase, ITextSourceHolder
    {
        IMvxAsyncCommand NavigateToInboxCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
      
        int Count { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnAttachEvents();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDetachEvents();
    }
}
