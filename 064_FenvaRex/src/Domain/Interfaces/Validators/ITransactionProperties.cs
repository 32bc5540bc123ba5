/*
 * Core validation inputs that order properties extend: market, direction, optional quantity, and
 * whether hedging is selected.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface ITransactionProperties
    {
        IMarket Market { get; }

        Direction Direction { get; }

        decimal? Quantity { get; }

        bool IsHedgeSelected { get; }
    }
}
