/*
 * Declares the contract for an action that takes an integer and yields an orders change.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

public interface IRunDealerApprovalResultAction : IGuardedResultAction<int, OrdersChange>
{
}
