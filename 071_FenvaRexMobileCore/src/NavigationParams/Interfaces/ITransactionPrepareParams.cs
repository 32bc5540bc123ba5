/*
 * Declares the common inputs for preparing a transaction: the market from IMarketHolder, a
 * direction, an optional quantity, a state, a general type and an order.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface ITransactionPrepareParams: IMarketHolder
    {
        Direction Direction { get; }
        decimal? Quantity { get; }
        State State { get; }
        TransactionGeneralType TransactionGeneralType { get; }
        IOrder Order { get; }
    }
}
