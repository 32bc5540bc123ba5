using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    /// <summary>Builds the trade confirmation's command that sends the open trade's edited stop and limit.</summary>
    public interface IUpdateTradeCommandBuilder : IAsyncGuardedDataContextCommandBuilder<ITradeConfirmationViewModel>
    {
    }
}
