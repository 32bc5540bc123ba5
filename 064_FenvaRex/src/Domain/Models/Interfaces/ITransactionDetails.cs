/*
 * Display details of a transaction: type label, direction, formatted quantity and price, and
 * stop/limit type label.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITransactionDetails
    {
        string OrderTypeLabel { get; }

        Direction OrderDirection { get; }

        IFormattedDecimal Quantity { get; }

        IFormattedDecimal Price { get; }

        string OrderStopLimitTypeLabel { get; }
    }
}
