/*
 * Reads the preferred transaction type for a market and saves the last selected transaction type
 * per market id, both asynchronously.
 */
#region

using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.Services;

public interface ITradeTicketV2PreferredTransactionTypeService
{
    Task<TransactionTypeV2> GetPreferredTransactionType(IMarket market);

    Task SaveLastSelectedTransactionTypeForMarketId(MarketId marketId,
        TransactionTypeV2 transactionTypeV2);
}
