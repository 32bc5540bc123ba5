/*
 * Maps one TransactionTypeParams bundle to a single TransactionType value.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.Transactions;

namespace SOLRIRO.TradeTicketV1.Application.Factories.Transactions.Interfaces;

public interface ITransactionTypeFactory
{
    TransactionType GetTransactionType(TransactionTypeParams param);
}
