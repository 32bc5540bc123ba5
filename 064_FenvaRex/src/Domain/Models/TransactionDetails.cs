/*
 * Immutable display data for a transaction: order-type label, direction, formatted quantity and
 * price, and an optional stop/limit label.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class TransactionDetails : ITransactionDetails
    {
        /// <summary>
        /// orderStopLimitTypeLabel may be omitted and then stays null, so consumers must handle a
        /// missing label.
        /// </summary>
        public TransactionDetails(string orderTypeLabel, Direction orderDirection, IFormattedDecimal quantity,
            IFormattedDecimal price, string orderStopLimitTypeLabel = null)
        {
            OrderTypeLabel = orderTypeLabel;
            OrderDirection = orderDirection;
            Quantity = quantity;
            Price = price;
            OrderStopLimitTypeLabel = orderStopLimitTypeLabel;
        }

        public string OrderTypeLabel { get; }

        public Direction OrderDirection { get; }

        public IFormattedDecimal Quantity { get; }

        public IFormattedDecimal Price { get; }

        public string OrderStopLimitTypeLabel { get; }
    }
}
