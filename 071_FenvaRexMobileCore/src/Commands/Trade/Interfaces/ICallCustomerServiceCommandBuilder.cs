using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    /// <summary>Builds the trade ticket's command that calls customer service.</summary>
    public interface ICallCustomerServiceCommandBuilder : IAsyncGuardedDataContextCommandBuilder<ITradeTicketViewModelBase>
    {
    }
}
