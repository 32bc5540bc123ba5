/*
 * Positions tab view model. It can switch between a netted and an individual view of positions,
 * and it replaces its whole open or closed position lists at once. It also exposes which cost
 * columns to show and can dismiss snackbars.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces
{
    public interface IPositionsViewModel : IPortfolioItemViewModelBase
    {
        MvxAsyncCommand SwitchNettedViewCommand { get; }

        /// <summary>
        /// Settable; SwitchNettedViewCommand is the async command for toggling the view.
        /// </summary>
        bool ItemsInNet { get; set; }

        /// <summary>
        /// Read-only here, while IClosedPositionPO exposes settable flags of the same names.
        /// </summary>
        bool ShowCommissions { get; }

        bool ShowSpreadCost { get; }

        bool ShowTaxes { get; }

        bool OrdersChangingFromLightstreamer { get; set; }

        Task ReplaceOpenPositions(IList<IPositionsAggregatePO> openPositions);

        Task ReplaceClosedPositions(IList<IClosedPositionPO> closedPositions);

        void RequestDismissingSnackbars();
    }
}
