using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    /// <summary>Sends the edited order through the order update action.</summary>
    public class UpdateStopLossTakeProfitOrderCommandBuilder : AsyncGuardedDataContextCommandBuilder<IEditOrderViewModel>,
        IUpdateStopLossTakeProfitOrderCommandBuilder
    {
        private readonly IUpdateOrderAction _updateOrderAction;

        public UpdateStopLossTakeProfitOrderCommandBuilder(IUpdateOrderAction updateOrderAction)
        {
            _updateOrderAction = updateOrderAction;
        }

        protected override Task ExecuteCommandAction(CancellationToken cancellationToken = default) =>
            _updateOrderAction.ExecuteGuarded(DataContext, cancellationToken);
    }
}
