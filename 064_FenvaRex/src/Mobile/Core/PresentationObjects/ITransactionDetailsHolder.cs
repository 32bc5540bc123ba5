/*
 * Exposes an object's transaction details.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects;

public interface ITransactionDetailsHolder
{
    ITransactionDetails TransactionDetails { get; }
}
