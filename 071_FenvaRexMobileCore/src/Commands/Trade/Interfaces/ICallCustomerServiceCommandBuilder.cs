/*
 * Command contract whose data context is any trade ticket view model base; it adds no members.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    public interface ICallCustomerServiceCommandBuilder : IAsyncGuardedDataContextCommandBuilder<ITradeTicketViewModelBase>
    {
    }
}
