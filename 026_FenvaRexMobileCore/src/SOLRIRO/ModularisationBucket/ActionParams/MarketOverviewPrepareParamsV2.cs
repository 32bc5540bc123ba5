/*
 * Immutable navigation parameters for the market overview: the market identifier and which screen
 * to open first. Per its attribute, it identifies the market by an integer id rather than by a
 * market instance. Both values are fixed at construction and exposed read-only.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Libs.Miscellaneous.Attributes;

namespace SOLRIRO.ModularisationBucket.ActionParams
{
    [ModularMonolithMigrationWorkaround("Equivalent of MarketOverviewPrepareParams class but without MarketInstance")]
    public class MarketOverviewPrepareParamsV2
    {
        private readonly int _marketId;
        private readonly MarketOverviewInitialScreen _initialScreen;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MarketOverviewPrepareParamsV2(int marketId, MarketOverviewInitialScreen initialScreen = MarketOverviewInitialScreen.First)
        {
            _marketId = marketId;
            _initialScreen = initialScreen;
        }

        public int MarketId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _marketId;
        }

        public MarketOverviewInitialScreen InitialScreen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _initialScreen;
        }
    }
}
