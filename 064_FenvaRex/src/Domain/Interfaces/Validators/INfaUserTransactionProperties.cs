/*
 * Transaction and trade validation inputs, extended with a market precision and a resulting
 * position.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface INfaUserTransactionProperties : ITransactionProperties, ITradeValidationProperties
    {
        int MarketPrecision { get; }

        IPosition TransactionResult { get; }
    }
}
