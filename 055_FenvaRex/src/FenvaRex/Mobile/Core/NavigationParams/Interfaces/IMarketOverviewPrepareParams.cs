/*
 * Carries the market to open plus an optional start screen, chosen either by position or by type.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces;

public interface IMarketOverviewPrepareParams
{
    IMarket Market { get; }
    MarketOverviewInitialScreen? InitialScreenPosition { get; }
    MarketOverviewScreen? InitialTypeScreen { get; }
}
