/*
 * Declares a view model that is opened with an inbox campaign parameter and, through the generic
 * result view model base, hands back an inbox campaign result.
 */
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces
{
    /// <seealso cref="IResultViewModelBase{IInboxCampaignViewModelParameter,IInboxCampaignViewModelResult}" />
    /// <seealso cref="IInboxCampaignViewModelParameter" />
    /// <seealso cref="IInboxCampaignViewModelResult" />
    public interface IInboxCampaignViewModel : IResultViewModelBase<IInboxCampaignViewModelParameter, IInboxCampaignViewModelResult>
    {
        /// <summary>
        /// Read-only here, so only an implementation decides how the shown campaign is set or
        /// changed.
        /// </summary>
        IInboxCampaignPO SelectedInboxCampaignPO { get; }
    }
}
