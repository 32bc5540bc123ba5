/*
 * Holds quick-trade rows added and removed by callers, and returns those in any of the given
 * transaction states.
 */
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using System.Collections.Generic;

namespace SOLRIRO.Watchlists.Application.Services
{
    public interface IQuickTradeMarketsHolderService
    {
        void Add(IQuickTradeMarketPO quickTradeMarketPO);
        void Remove(IQuickTradeMarketPO quickTradeMarketPO);
        IEnumerable<IQuickTradeMarketPO> Get(params QuickTransactionState[] state);
    }
}
