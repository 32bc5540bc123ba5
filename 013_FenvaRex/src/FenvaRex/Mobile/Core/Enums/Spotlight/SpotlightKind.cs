/*
 * Lists eighteen spotlight kinds. With no explicit values they number from 0 in declaration order,
 * so Portfolio is 0 and MarketsWatchlist 17, and inserting a member shifts every later value.
 */
namespace FenvaRex.Mobile.Core.Enums.Spotlight
{
    public enum SpotlightKind
    {
        Portfolio,
        ClosedPositions,
        ProductPage,
        WatchlistDetails,
        WatchlistDetailsCFO,
        OrderTypes,
        TradeTicketChart,
        TradeDirection,
        TradeTicketInputs,
        TradeTicketMarketTab,
        TradeTicketStopTab,
        TradeTicketLimitTab,
        TradeTicketRFQTab,
        MoreMenuAddFunds,
        FullScreenChart,
        PriceAlertsActionMenu,
        CFOSettings,
        MarketsWatchlist
    }
}
