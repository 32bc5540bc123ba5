/*
 * Variants of the market direction segmented control, each named after the screen that uses it.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary
{
  public enum MarketDirectionSegmentedControlType
  {
    ProductPage,
    TradeTicket,
    TradeTicketV2,
    MiniTradeTicket,
    KnockoutMarket
  }
}
