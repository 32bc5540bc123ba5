/*
 * Asynchronous hook that takes the trade Direction, for code that runs after a quick-trade
 * transaction has been submitted.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.Property.Interfaces
{
    public interface IQuickTradeTransactionSubmitProperties
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task OnSubmittedTransaction(Direction direction);
    }
}
