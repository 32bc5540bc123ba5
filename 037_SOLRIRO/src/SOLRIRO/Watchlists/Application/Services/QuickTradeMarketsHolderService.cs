/*
 * Keeps one list of quick-trade market rows without duplicates and returns those whose transaction
 * state is among the ones asked for.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.QuickTrade;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Watchlists.Application.Services {
  [SingleInstanceIoCRegistration]
  public class QuickTradeMarketsHolderService : IQuickTradeMarketsHolderService {
    private readonly List<IQuickTradeMarketPO> _quickTradeMarketPos = new List<IQuickTradeMarketPO>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Add(IQuickTradeMarketPO quickTradeMarketPO) {
      // Contains uses the rows' equality, so adding a row already held does nothing and insertion
      // order is kept.
      if (!_quickTradeMarketPos.Contains(quickTradeMarketPO)) {
        _quickTradeMarketPos.Add(quickTradeMarketPO);
      }
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Remove(IQuickTradeMarketPO quickTradeMarketPO) {
      _quickTradeMarketPos.Remove(quickTradeMarketPO);
    }

    public IEnumerable<IQuickTradeMarketPO> Get(params QuickTransactionState[] state) {
      // Returns a new list, so later Add or Remove calls don't change it. Called with no states,
      // nothing matches.
      return _quickTradeMarketPos.Where(quickTradeMarketPO => state.Contains(quickTradeMarketPO.TransactionState)).ToList();
    }
  }
}
