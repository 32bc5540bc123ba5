/*
 * Two settable strings tag a transaction with its source and order reference.
 */
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Property.Interfaces
{
    public interface ITransactionSourceProperties
    {
        string Source { get; set; }
        string OrderReference { get; set; }
    }
}
