/*
 * Base request for trades and orders: market, direction and quantity, plus stop and knockout
 * sub-requests.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITransactionRequest : IMarketHolder
    {
        Direction Direction { get; }

        decimal Quantity { get; }

        IStopRequest StopRequest { get; }

        IStopRequest KnockoutRequest { get; }
    }
}
