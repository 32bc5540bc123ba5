using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.QuickTrade;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Watchlists.Application.Services {
  public class QuickTradeMarketsHolderService : IQuickTradeMarketsHolderService {
    private readonly List<IQuickTradeMarketPO> _quickTradeMarketPos;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Add(IQuickTradeMarketPO quickTradeMarketPO) { }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Remove(IQuickTradeMarketPO quickTradeMarketPO) { }
  }
}
