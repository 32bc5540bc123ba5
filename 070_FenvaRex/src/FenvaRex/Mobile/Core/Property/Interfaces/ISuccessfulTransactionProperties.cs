/*
 * Lets an implementer respond asynchronously to a completed trade order response; callers await
 * the returned task.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;

namespace FenvaRex.Mobile.Core.Property.Interfaces
{
    public interface ISuccessfulTransactionProperties
    {
        Task OnSuccessfulTransaction(ITradeOrderResponse response);
    }
}
