/*
 * Orders tab view model, which replaces its whole open or closed order lists at once.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces
{
    public interface IOrdersViewModel : IPortfolioItemViewModelBase
    {
        /// <summary>
        /// Flag marking order changes that come from Lightstreamer; it is mirrored on
        /// IPositionsViewModel.
        /// </summary>
        bool OrdersChangingFromLightstreamer { get; set; }

        Task ReplaceOpenOrders(IList<IOrderPO> openOrders);

        Task ReplaceClosedOrders(IList<IClosedOrderPO> closedOrders);
    }
}
