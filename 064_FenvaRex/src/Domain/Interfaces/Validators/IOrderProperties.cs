/*
 * Adds an optional order price to the transaction properties that validators read.
 */
namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IOrderProperties : ITransactionProperties
    {
        decimal? OrderPrice { get; }
    }
}
