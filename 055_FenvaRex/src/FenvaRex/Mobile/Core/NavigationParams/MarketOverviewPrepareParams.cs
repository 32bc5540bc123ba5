/*
 * Implements the overview contract. Each constructor fills exactly one of the two start-screen
 * properties and leaves the other null, so a reader can tell whether the start screen was chosen
 * by position or by type.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams;

public class MarketOverviewPrepareParams : IMarketOverviewPrepareParams
{
    public MarketOverviewPrepareParams(IMarket market,
        MarketOverviewInitialScreen initialScreen = MarketOverviewInitialScreen.First)
    {
        Market = market;
        InitialScreenPosition = initialScreen;
    }

    public MarketOverviewPrepareParams(IMarket market,
        MarketOverviewScreen initialScreenType = MarketOverviewScreen.Details)
    {
        Market = market;
        InitialTypeScreen = initialScreenType;
    }

    /// <summary>
    /// Stored as given, with no null check.
    /// </summary>
    public IMarket Market { get; }
    public MarketOverviewInitialScreen? InitialScreenPosition { get; }

    public MarketOverviewScreen? InitialTypeScreen { get; }
}
