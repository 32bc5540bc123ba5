using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    /// <summary>Builds the command that gives a ticket its add-funds button.</summary>
    public interface IInitializeAddFundsButtonOnTransactionCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IAddFundsViewModel>
    {
    }
}
