/*
 * Contract for UpdateStopLossTakeProfitOrderCommandBuilder, whose data context is an
 * IEditOrderViewModel.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    public interface IUpdateStopLossTakeProfitOrderCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IEditOrderViewModel>
    {
    }
}
