using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects
{
    /// <summary>
    /// Represents holder of transaction details
    /// </summary>
    public interface ITransactionDetailsHolder
    {
        /// <summary>
        /// Gets details of the transaction
        /// </summary>
        /// <value>
        /// The transaction details.
        /// </value>
        ITransactionDetails TransactionDetails { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
