/*
 * Member-less async guarded builder contract taking an IOrder argument.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.TradeV2.Interfaces
{
    public interface ICancelStopLimitOrderV2CommandBuilder : IAsyncGuardedCommandBuilder<IOrder>
    {
    }
}
