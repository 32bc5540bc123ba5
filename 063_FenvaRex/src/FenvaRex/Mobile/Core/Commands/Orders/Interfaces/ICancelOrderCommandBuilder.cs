/*
 * Member-less async guarded command-builder contract with an IViewModelBase data context and an
 * IOrder argument.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.Commands.Orders.Interfaces
{
    public interface ICancelOrderCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IViewModelBase, IOrder>
    {
    }
}
