using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    /// <summary>Builds the order confirmation's command that sends the order's edited stop, limit and expiry.</summary>
    public interface IUpdateStopLossTakeProfitOrderCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IEditOrderViewModel>
    {
    }
}
