/*
 * A transaction request that also carries a QuoteChange.
 */
using FenvaRex.Domain.ChangesNotifications;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITradeRequest : ITransactionRequest
    {
        QuoteChange Quote { get; }
    }
}
