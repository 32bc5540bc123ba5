/*
 * A guarded action that takes an order and returns no result.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface INavigateToOrderDetailsAction : IGuardedAction<IOrder>
    {
    }
}
