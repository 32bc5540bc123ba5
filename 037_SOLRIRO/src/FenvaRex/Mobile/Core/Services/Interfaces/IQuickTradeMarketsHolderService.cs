/*
 * Registry of quick-trade market presentation objects that can be added, removed and queried by
 * transaction state.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.QuickTrade;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IQuickTradeMarketsHolderService
    {
        void Add(IQuickTradeMarketPO quickTradeMarketPO);
        void Remove(IQuickTradeMarketPO quickTradeMarketPO);
        /// <summary>
        /// Accepts any number of states in one call.
        /// </summary>
        IEnumerable<IQuickTradeMarketPO> Get(params QuickTransactionState[] state);
    }
}
