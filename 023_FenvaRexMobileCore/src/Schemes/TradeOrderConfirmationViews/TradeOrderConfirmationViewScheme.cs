/*
 * Holds six integer margins for a trade order confirmation view, written through set-only
 * properties.
 */
namespace FenvaRex.Mobile.Core.Schemes.TradeOrderConfirmationViews
{
    public class TradeOrderConfirmationViewScheme
    {
        #region Constants

        private const int DefaultMarginTitleSubtitleMargin = 5;

        #endregion

        #region Instance Members

        /// <summary>
        /// No constructor or initializer sets these, so each margin is 0 until its setter is
        /// called.
        /// </summary>
        private int _topMargin;
        private int _marketToTradeIdMargin;
        private int _infoToMarketNameMargin;
        private int _infoBottomMargin;
        private int _pnlBottomMargin;
        private int _marginTitleSubtitleMargin;

        #endregion

        #region Properties

        public int TopMargin { set => _topMargin = value; }
        public int MarketToTradeIdMargin { set => _marketToTradeIdMargin = value; }
        public int InfoToMarketNameMargin { set => _infoToMarketNameMargin = value; }
        public int InfoBottomMargin { set => _infoBottomMargin = value; }
        public int PnlBottomMargin { set => _pnlBottomMargin = value; }
        public int MarginTitleSubtitleMargin { set => _marginTitleSubtitleMargin = value; }

        #endregion
    }
}
