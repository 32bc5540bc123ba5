/*
 * Carries the same start-screen choice as MarketOverviewPrepareParams, but identifies the market
 * by a MarketId value instead of a market object.
 */
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Libs.Miscellaneous.Attributes;

namespace SOLRIRO.MarketOverview.Contracts.NavigationParams;

[ModularMonolithMigrationWorkaround("Equivalent of MarketOverviewPrepareParams class but without MarketInstance")]
public class MarketOverviewPrepareParamsV2
{
    /// <summary>
    /// Sets only InitialScreen; InitialScreenType stays null.
    /// </summary>
    public MarketOverviewPrepareParamsV2(MarketId marketId,
        MarketOverviewInitialScreen initialScreen = MarketOverviewInitialScreen.First)
    {
        MarketId = marketId;
        InitialScreen = initialScreen;
    }

    /// <summary>
    /// Sets only InitialScreenType; InitialScreen stays null, so each instance has exactly one
    /// non-null start-screen property.
    /// </summary>
    public MarketOverviewPrepareParamsV2(MarketId marketId,
        MarketOverviewScreen initialScreenType = MarketOverviewScreen.Details)
    {
        MarketId = marketId;
        InitialScreenType = initialScreenType;
    }

    public MarketId MarketId { get; }
    public MarketOverviewInitialScreen? InitialScreen { get; }
    public MarketOverviewScreen? InitialScreenType { get; }
}
