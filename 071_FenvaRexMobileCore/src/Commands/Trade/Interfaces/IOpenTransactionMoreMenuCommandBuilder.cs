using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    /// <summary>Builds the trade ticket's more-menu command.</summary>
    public interface IOpenTransactionMoreMenuCommandBuilder : IAsyncGuardedDataContextCommandBuilder<ITradeTicketViewModelBase>
    {
    }
}
