/*
 * Declares how stop-loss selectable options are built for a transaction mode and a market, with an
 * overload that also takes an existing transaction result.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;

namespace FenvaRex.Mobile.Core.Factories.Options.Interfaces
{
    public interface IStopLossTransactionOptionFactory
    {
        IStopLossSelectableTransactionOption Create(TransactionMode mode, IMarket market);

        IStopLossSelectableTransactionOption Create(TransactionMode mode, IMarket market, ITransactionResultBase transactionResultBase);
    }
}
