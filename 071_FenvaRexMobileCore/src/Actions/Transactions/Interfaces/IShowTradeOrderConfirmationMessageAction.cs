/*
 * A result action that takes confirmation message params and returns a bool.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface IShowTradeOrderConfirmationMessageAction : IGuardedResultAction<IShowTradeOrderConfirmationMessageActionParams, bool>
    {
    }
}
