/*
 * Tracks transactions awaiting an update: callers mark one as needing an update, test that state,
 * and await the update asynchronously.
 */
using System.Threading.Tasks;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;

namespace FenvaRex.Domain.Pools.Interfaces
{
    public interface IActiveTransactionsPool : ITransactionsPool
    {
        bool IsOrderWaitingForUpdate(ITransactionResultBase transactionResultBase);

        Task WaitForOrderUpdate(ITransactionResultBase transactionResultBase);

        void SetOrderNeedsUpdate(ITransactionResultBase transactionResultBase);
    }
}
