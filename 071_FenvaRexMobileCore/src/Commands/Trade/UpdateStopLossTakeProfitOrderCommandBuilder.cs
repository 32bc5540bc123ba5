/*
 * Sends an order edit through the update action. When the edit is accepted and the view model is
 * also a confirmation view model, it reloads the active orders and refreshes the confirmation with
 * the latest copy of the order.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Base;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    public class UpdateStopLossTakeProfitOrderCommandBuilder : AsyncGuardedDataContextCommandBuilder<IEditOrderViewModel>,
        IUpdateStopLossTakeProfitOrderCommandBuilder
    {
        private readonly IUpdateOrderAction _updateOrderAction;
        private readonly IActiveOrdersPool _activeOrdersPool;

        public UpdateStopLossTakeProfitOrderCommandBuilder(IUpdateOrderAction updateOrderAction, IActiveOrdersPool activeOrdersPool)
        {
            _updateOrderAction = updateOrderAction;
            _activeOrdersPool = activeOrdersPool;
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            var response = await _updateOrderAction.ExecuteGuarded(DataContext, cancellationToken);
            // Stops on a null or rejected response, or when the data context is not a
            // confirmation. The update has already been sent in either case.
            if (response?.IsAccepted != true || DataContext is not IConfirmationViewModelBase confirmation)
                return;

            // The refresh must finish before GetOrder so that the lookup sees the updated order.
            // If the order is not found, the previous TransactionResult is kept.
            await _activeOrdersPool.Refresh();
            confirmation.TransactionResult = await _activeOrdersPool.GetOrder(confirmation.OrderId) ?? confirmation.TransactionResult;
            await confirmation.Refresh();
        }
    }
}
