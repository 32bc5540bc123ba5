/*
 * Declares a trade order confirmation style enum that pairs FullyClosed, PartiallyClosed and
 * Default each with a MiniTradeTicket variant; FullyClosed is zero, so an unset value is
 * FullyClosed rather than the member named Default.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
    public enum TradeOrderConfirmationStyle
    {
        FullyClosed,
        FullyClosedMiniTradeTicket,
        PartiallyClosed,
        PartiallyClosedMiniTradeTicket,
        Default,
        DefaultMiniTradeTicket
    }
}
