using FenvaRex.Mobile.Core.Enums.UILibrary.States;

namespace FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector
{
    public static class CiMarketDirectionSegmentedControlSchemes
    {
        public static readonly CiMarketDirectionSegmentedControlScheme TradeTicket;
        public static readonly CiMarketDirectionSegmentedControlScheme TradeTicketV2;
        public static readonly CiMarketDirectionSegmentedControlScheme ProductPage;
        public static readonly CiMarketDirectionSegmentedControlScheme ProductPageInactive;
        public static readonly CiMarketDirectionSegmentedControlScheme MiniTradeTicket;
        public static readonly CiMarketDirectionSegmentedControlScheme KnockoutMarket;
    }
}
