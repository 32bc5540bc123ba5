/*
 * Asynchronous hook that receives the order response of a successful trade, so implementers can
 * react to the completed transaction.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;

namespace FenvaRex.Mobile.Core.Property.Interfaces
{
    public interface ISuccessfulTransactionProperties
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task OnSuccessfulTransaction(ITradeOrderResponse response);
    }
}
