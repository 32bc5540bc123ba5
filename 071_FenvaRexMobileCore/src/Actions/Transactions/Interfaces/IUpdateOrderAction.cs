/*
 * A result action that takes an edit order view model and returns a trade order, with the same
 * signature as the create contract.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface IUpdateOrderAction : IGuardedResultAction<IEditOrderViewModel, ITradeOrder>
    {
    }
}
