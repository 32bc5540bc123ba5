/*
 * Async guarded builder contract whose data context is any IViewModelBase. It adds no members.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces
{
    public interface ICloseImmediatelyCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IViewModelBase>
    {
    }
}
