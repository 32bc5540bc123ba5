/*
 * Immutable holder for the market passed when navigating to market details; the market is stored
 * as given.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams;

public class NavigateToMarketDetailsParam : INavigateToMarketDetailsParam
{
    public NavigateToMarketDetailsParam(IMarket market)
    {
        Market = market;
    }
    
    public IMarket Market { get; }
}
