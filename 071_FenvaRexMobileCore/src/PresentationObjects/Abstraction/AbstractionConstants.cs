/*
 * String constants for view property names, grouped under ViewPropertyNames. Each is produced by
 * nameof, so its value is exactly its own identifier; for example, SpreadText holds "SpreadText".
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Abstraction
{
    public static class AbstractionConstants
    {
        /// <summary>
        /// Renaming a constant here also changes its string value. Any code or binding that matches
        /// on the literal text must be changed along with it.
        /// </summary>
        public static class ViewPropertyNames
        {
            /// <summary>
            /// nameof is evaluated at compile time, so these stay const and can be used in
            /// attribute arguments and switch case labels.
            /// </summary>
            public const string AcceptedStatesForEnabledButtons = nameof(AcceptedStatesForEnabledButtons);
            public const string AcceptedStatesForVisibleButtonsDivider = nameof(AcceptedStatesForVisibleButtonsDivider);
            public const string AcceptedStatesForVisibleMarketStatus = nameof(AcceptedStatesForVisibleMarketStatus);
            public const string ButtonsDividerVisible = nameof(ButtonsDividerVisible);
            public const string BuyButtonDisabled = nameof(BuyButtonDisabled);
            public const string BuyLabelFormattedText = nameof(BuyLabelFormattedText);
            public const string BuyLabelState = nameof(BuyLabelState);
            public const string Direction = nameof(Direction);
            public const string DirectionAndSelection = nameof(DirectionAndSelection);
            public const string DirectionSelectedCommand = nameof(DirectionSelectedCommand);
            public const string ForceSetFormattedPriceTextStyle = nameof(ForceSetFormattedPriceTextStyle);
            public const string HideMarketStatus = nameof(HideMarketStatus);
            public const string IsMarketStatusVisible = nameof(IsMarketStatusVisible);
            public const string IsReadOnly = nameof(IsReadOnly);
            public const string IsSpreadAndStatusDisabled = nameof(IsSpreadAndStatusDisabled);
            public const string IsSpreadValueVisible = nameof(IsSpreadValueVisible);
            public const string MarketIconName = nameof(MarketIconName);
            public const string MarketStatus = nameof(MarketStatus);
            public const string Scheme = nameof(Scheme);
            public const string SellButtonDisabled = nameof(SellButtonDisabled);
            public const string SellLabelFormattedText = nameof(SellLabelFormattedText);
            public const string SellLabelState = nameof(SellLabelState);
            public const string ShouldShowIcon = nameof(ShouldShowIcon);
            public const string SpreadText = nameof(SpreadText);
        }
    }
}
