/*
 * Async pool of open positions that mirrors the active orders pool. It returns all positions up to
 * an optional maximum, those for one market, one by long id, or a DMA position by client order id,
 * where updateIfNotFound defaults to false.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace FenvaRex.Domain.Pools.Interfaces
{
    public interface IOpenPositionsPool : IActiveTransactionsPool, IGet<IPosition>
    {
        Task<IList<IPosition>> GetOpenPositions(int? maxResults = null);

        Task<IPosition> GetPosition(long positionId);
        
        Task<IPosition> GetDMAPosition(string clientOrderId, bool updateIfNotFound = false);

        Task<IList<IPosition>> GetOpenPositionsForMarket(MarketId marketId);
    }
}
