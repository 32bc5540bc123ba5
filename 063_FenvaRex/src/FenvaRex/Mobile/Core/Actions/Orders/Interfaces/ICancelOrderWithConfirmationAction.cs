/*
 * Guarded action contract that takes an order and yields a CancelOrderActionResult.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Models.Orders;

namespace FenvaRex.Mobile.Core.Actions.Orders.Interfaces
{
    public interface ICancelOrderWithConfirmationAction : IGuardedResultAction<IOrder, CancelOrderActionResult>
    {
    }
}
