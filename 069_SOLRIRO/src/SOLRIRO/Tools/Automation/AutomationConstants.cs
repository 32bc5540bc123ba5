/*
 * Names action sheets, top bar controls and crypto screen elements by the strings that tests
 * search for; all are const strings read through the static class.
 */
namespace SOLRIRO.Tools.Automation
{
    public static class AutomationConstants
    {
        public const string TopBarMoreMenu = "TopBarMoreMenu";
        public const string TopBarNetButton = "TopBarNetButton";

        public const string EditWatchlistActionSheet = "EditWatchlistActionSheet";

        public const string PriceAlertsActionSheet = "PriceAlertsActionSheet";

        /// <summary>
        /// Has the same value as IOSAccessibilityIdentifiers.ActionSheetOptionButton, and
        /// MoreSmartSignalActionSheet likewise matches its counterpart there.
        /// </summary>
        public const string ActionSheetOptionButton = "ActionSheetOptionButton";

        public const string MarketMoreMenuActionSheet = "MarketMoreMenuActionSheet";

        public const string MoreSmartSignalActionSheet = "MoreSmartSignalActionSheet";

        public const string PortfolioItemMoreMenuActionSheet = "PortfolioItemMoreMenuActionSheet";

        public const string TradeTicketMoreMenuActionSheet = "TradeTicketMoreMenuActionSheet";

        public const string CryptoExplanatoryParagraph = "CryptoExplanatoryParagraph";

        /// <summary>
        /// These values end in Text and Image, not the TextView and ImageView of the iOS class, so
        /// the two sets find different elements.
        /// </summary>
        public const string CryptoDisclaimerText = "CryptoDisclaimerText";

        public const string CryptoDisclaimerImage = "CryptoDisclaimerImage";
        public const string CryptoConfirmationExplanatoryParagraph = "CryptoConfirmationExplanatoryParagraph";
        public const string CryptoConfirmationDisclaimerText = "CryptoConfirmationDisclaimerText";
        public const string CryptoConfirmationDisclaimerImage = "CryptoConfirmationDisclaimerImage";
    }
}
