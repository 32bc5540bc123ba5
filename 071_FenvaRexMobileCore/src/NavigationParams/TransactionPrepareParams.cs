/*
 * Read-only navigation parameter for preparing a transaction. It carries the market, direction,
 * optional quantity, state and general transaction type, plus an optional order.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class TransactionPrepareParams : ITransactionPrepareParams
    {
        /// <summary>
        /// The order defaults to null. A caller that passes none gets an object with no order
        /// attached, so consumers must check Order before they use it.
        /// </summary>
        public TransactionPrepareParams(IMarket market, Direction direction, decimal? quantity, State state,
            TransactionGeneralType transactionGeneralType, IOrder order = null)
        {
            Market = market;
            Direction = direction;
            Quantity = quantity;
            State = state;
            TransactionGeneralType = transactionGeneralType;
            Order = order;
        }

        public IMarket Market { get; }
        public Direction Direction { get; }
        public decimal? Quantity { get; }
        public State State { get; }
        public TransactionGeneralType TransactionGeneralType { get; }
        public IOrder Order { get; }
    }
}
