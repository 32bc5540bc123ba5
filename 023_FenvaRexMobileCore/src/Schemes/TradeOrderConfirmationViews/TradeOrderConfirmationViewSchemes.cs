/*
 * Builds six shared TradeOrderConfirmationViewScheme instances that Schemes.TradeOrderConfirmation
 * maps from style values.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Schemes.TradeOrderConfirmationViews
{
    public static class TradeOrderConfirmationViewSchemes
    {
        #region Static Members

        /// <summary>
        /// All six come from the parameterless constructor with no initializer, so every margin is
        /// 0; they're still distinct objects, so setting one leaves the others unchanged.
        /// </summary>
        public static readonly TradeOrderConfirmationViewScheme Default = new TradeOrderConfirmationViewScheme();
        public static readonly TradeOrderConfirmationViewScheme DefaultMiniTradeTicket = new TradeOrderConfirmationViewScheme();
        public static readonly TradeOrderConfirmationViewScheme FullyClosed = new TradeOrderConfirmationViewScheme();
        public static readonly TradeOrderConfirmationViewScheme FullyClosedMiniTradeTicket = new TradeOrderConfirmationViewScheme();
        public static readonly TradeOrderConfirmationViewScheme PartiallyClosed = new TradeOrderConfirmationViewScheme();
        public static readonly TradeOrderConfirmationViewScheme PartiallyClosedMiniTradeTicket = new TradeOrderConfirmationViewScheme();

        #endregion
    }
}
