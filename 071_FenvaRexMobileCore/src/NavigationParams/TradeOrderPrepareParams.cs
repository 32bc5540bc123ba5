/*
 * Flattens a market, the ticket type and the fields of an ITransactionPrepareParams into one
 * immutable set of inputs for preparing a trade order.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class TradeOrderPrepareParams : ITradeOrderPrepareParams
    {
        public TradeOrderPrepareParams(IMarket market, ITransactionPrepareParams transactionParams, TradeTicketType ticketType)
        {
            // Direction, quantity, state, transaction type and order are copied from
            // transactionParams at construction, so later changes to that object do not show here;
            // a null transactionParams throws here.
            Market = market;
            Direction = transactionParams.Direction;
            Quantity = transactionParams.Quantity;
            State = transactionParams.State;
            TransactionGeneralType = transactionParams.TransactionGeneralType;
            Order = transactionParams.Order;
            TicketType = ticketType;
        }

        public Direction Direction { get; }
        public decimal? Quantity { get; }
        public State State { get; }
        public TransactionGeneralType TransactionGeneralType { get; }
        public IOrder Order { get; }
        /// <summary>
        /// Computed on every read from the obsolete Market property, so it throws if the market
        /// passed in was null.
        /// </summary>
        public MarketId MarketId => Market.Id;
        public TradeTicketType TicketType { get; }

        [System.Obsolete("Use MarketId property instead.")]
        public IMarket Market { get; }
    }
}
