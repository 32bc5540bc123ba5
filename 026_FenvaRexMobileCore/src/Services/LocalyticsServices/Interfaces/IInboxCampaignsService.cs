/*
 * Contract for an inbox campaigns service: it can be initialized, cleared or paused, and
 * RaiseUnreadCampaigns can be called to trigger handling of unread campaigns.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces
{
    public interface IInboxCampaignsService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task Initialize();

        /// <summary>
        /// The holder view model is only passed in here; the interface has no getter to read it
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetHolderViewModel(IUnreadInboxCampaignsPOHolderViewModel unreadInboxCampaignsPOHolderViewModel);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Clear();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Pause();

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task RaiseUnreadCampaigns();
    }
}
