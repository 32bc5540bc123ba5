/*
 * Contract for UpdateTradeCommandBuilder, whose data context is an ITradeConfirmationViewModel.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    public interface IUpdateTradeCommandBuilder : IAsyncGuardedDataContextCommandBuilder<ITradeConfirmationViewModel>
    {
    }
}
