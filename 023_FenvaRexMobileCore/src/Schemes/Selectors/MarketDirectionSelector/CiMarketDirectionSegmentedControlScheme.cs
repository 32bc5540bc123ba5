/*
 * Holds styling values for a buy/sell direction segmented control: a color map per button state
 * for the buy button and for the sell button, five label styles, and three sizes. Values come in
 * through set-only properties and are stored in private fields. Apart from the public fields and
 * PriceValueLabelStyle, none of these values can be read back from outside the class.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Schemes.Buttons;

namespace FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector
{
    public class CiMarketDirectionSegmentedControlScheme
    {
        public readonly string DefaultBackgroundColor;

        public readonly string DefaultBorderColor;

        public readonly int DefaultBorderWidth;

        /// <summary>
        /// Public mutable fields keyed by DirectionSelectionButtonState. Nothing here checks them,
        /// so null or a map missing a state is accepted.
        /// </summary>
        public Dictionary<DirectionSelectionButtonState, ButtonColorScheme> BuyButtonColorScheme;
        public Dictionary<DirectionSelectionButtonState, ButtonColorScheme> SellButtonColorScheme;

        Enums.UILibrary.Styles.LabelStyle priceValueLabelStyle;
        Enums.UILibrary.Styles.LabelStyle priceValueSuperscriptLabelStyle;
        Enums.UILibrary.Styles.LabelStyle priceLabelStyle;
        Enums.UILibrary.Styles.LabelStyle spreadLabelStyle;
        Enums.UILibrary.Styles.LabelStyle marketStatusLabelStyle;

        int cornerRadius;
        int height;
        int spreadBottomMargin;

        /// <summary>
        /// The only style with a getter; PriceValueSuperscriptLabelStyle and every property after
        /// it is set-only.
        /// </summary>
        public Enums.UILibrary.Styles.LabelStyle PriceValueLabelStyle
        {
            get => priceValueLabelStyle;
            set => priceValueLabelStyle = value;
        }
        public Enums.UILibrary.Styles.LabelStyle PriceValueSuperscriptLabelStyle
        {
            set => priceValueSuperscriptLabelStyle = value;
        }
        public Enums.UILibrary.Styles.LabelStyle PriceLabelStyle
        {
            set => priceLabelStyle = value;
        }
        public Enums.UILibrary.Styles.LabelStyle SpreadLabelStyle
        {
            set => spreadLabelStyle = value;
        }
        public Enums.UILibrary.Styles.LabelStyle MarketStatusLabelStyle
        {
            set => marketStatusLabelStyle = value;
        }

        /// <summary>
        /// The size setters store any int, including zero or negative values, without validation.
        /// </summary>
        public int CornerRadius
        {
            set => cornerRadius = value;
        }
        public int Height
        {
            set => height = value;
        }
        public int SpreadBottomMargin
        {
            set => spreadBottomMargin = value;
        }
    }
}
