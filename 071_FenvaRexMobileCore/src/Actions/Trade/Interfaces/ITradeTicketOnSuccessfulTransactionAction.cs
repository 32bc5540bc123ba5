/*
 * A guarded action with a trade ticket view model data context that takes a trade order response
 * as its parameter.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

public interface ITradeTicketOnSuccessfulTransactionAction : IGuardedDataContextAction<ITradeTicketViewModelBase, ITradeOrderResponse>
{
}
