/*
 * Builds the label-style sets for each place a market direction segmented control appears. Two
 * private factories make the trade ticket and product page sets. Each static field calls its
 * factory anew, so fields that share a factory hold equal but separate schemes. The mini trade
 * ticket set is written inline.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector
{
    public static class CiMarketDirectionSegmentedControlSchemes
    {
        /// <summary>
        /// TradeTicket and TradeTicketV2 get the same styles. To change one alone, give it its own
        /// initializer instead of editing TradeTicketScheme.
        /// </summary>
        public static readonly CiMarketDirectionSegmentedControlScheme TradeTicket = TradeTicketScheme();
        public static readonly CiMarketDirectionSegmentedControlScheme TradeTicketV2 = TradeTicketScheme();
        public static readonly CiMarketDirectionSegmentedControlScheme ProductPage = ProductPageScheme();
        /// <summary>
        /// ProductPage, ProductPageInactive and KnockoutMarket all come from ProductPageScheme, so
        /// editing that factory changes all three.
        /// </summary>
        public static readonly CiMarketDirectionSegmentedControlScheme ProductPageInactive = ProductPageScheme();
        /// <summary>
        /// All five styles here are the mini trade ticket ones, including a market status style of
        /// its own, while the two factories share one market status style.
        /// </summary>
        public static readonly CiMarketDirectionSegmentedControlScheme MiniTradeTicket = new()
        {
            PriceValueLabelStyle = LabelStyle.MarketDirectionSegmentedControlMiniTradeTicketPriceValue,
            PriceValueSuperscriptLabelStyle = LabelStyle.MarketDirectionSegmentedControlMiniTradeTicketPriceValueSuperscript,
            PriceLabelStyle = LabelStyle.MarketDirectionSegmentedControlMiniTradeTicketPriceLabel,
            SpreadLabelStyle = LabelStyle.MarketDirectionSegmentedControlMiniTradeTicketSpread,
            MarketStatusLabelStyle = LabelStyle.MarketDirectionSegmentedControlMiniTradeTicketMarketStatus
        };
        public static readonly CiMarketDirectionSegmentedControlScheme KnockoutMarket = ProductPageScheme();

        // The label styles each control's name gives; the colours are the one neutral set of the label schemes.
        private static CiMarketDirectionSegmentedControlScheme TradeTicketScheme() => new()
        {
            PriceValueLabelStyle = LabelStyle.MarketDirectionSegmentedControlTradeTicketPriceValue,
            PriceValueSuperscriptLabelStyle = LabelStyle.MarketDirectionSegmentedControlTradeTicketPriceValueSuperscript,
            PriceLabelStyle = LabelStyle.MarketDirectionSegmentedControlTradeTicketPriceLabel,
            SpreadLabelStyle = LabelStyle.MarketDirectionSegmentedControlTradeTicketSpread,
            MarketStatusLabelStyle = LabelStyle.MarketDirectionSegmentedControlMarketStatus
        };

        /// <summary>
        /// Only the price label takes a product page style; the other four are the plain
        /// MarketDirectionSegmentedControl styles.
        /// </summary>
        private static CiMarketDirectionSegmentedControlScheme ProductPageScheme() => new()
        {
            PriceValueLabelStyle = LabelStyle.MarketDirectionSegmentedControlPriceValue,
            PriceValueSuperscriptLabelStyle = LabelStyle.MarketDirectionSegmentedControlPriceValueSuperscript,
            PriceLabelStyle = LabelStyle.MarketDirectionSegmentedControlPriceLabelProductPage,
            SpreadLabelStyle = LabelStyle.MarketDirectionSegmentedControlSpread,
            MarketStatusLabelStyle = LabelStyle.MarketDirectionSegmentedControlMarketStatus
        };
    }
}
