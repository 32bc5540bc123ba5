/*
 * Adds an optional trigger price to a transaction request.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IOrderRequest : ITransactionRequest
    {
        decimal? TriggerPrice { get; }
    }
}
