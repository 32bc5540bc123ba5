/*
 * A catalogue of ready-made spotlight steps, grouped by screen. Each property is expression-bodied
 * with new, so every read builds a fresh SpotlightPO and looks up its title and description at
 * that moment. Hooks or commands attached to one instance therefore never reach another. The steps
 * share one shape and differ only in text keys, SpotlightKind, whether Skip all is hidden, and
 * whether they are flagged IsLast with the Done label in place of Next.
 */
using FenvaRex.Mobile.Core.Enums.Spotlight;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Spotlight.Interfaces;
using DryIoc;

namespace FenvaRex.Mobile.Core.PresentationObjects.Spotlight
{
    public static class SpotlightPOs
    {
        /// <summary>
        /// Resolved from the container on every access rather than stored. ILocalizationProvider
        /// must therefore be registered before any step is read, and each read uses whatever
        /// provider is registered at that time.
        /// </summary>
        private static ILocalizationProvider LocalizationProvider => Ioc.Default.Resolve<ILocalizationProvider>();

        /// <summary>
        /// Both Portfolio steps hide Skip all, and neither is flagged last, so both keep the
        /// default Next label.
        /// </summary>
        public static class Portfolio
        {
            /// <summary>
            /// Text keys follow SpotlightScreen, then Title or Description, then the group, then
            /// the step, which is the pattern every localized step here uses.
            /// </summary>
            public static SpotlightPO Swipe => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.Portfolio.Swipe"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.Portfolio.Swipe"),
                IsSkipButtonHidden = true,
                SpotlightKind = SpotlightKind.Portfolio
            };

            /// <summary>
            /// Its SpotlightKind is ClosedPositions rather than Portfolio, so steps in one group
            /// can target different kinds.
            /// </summary>
            public static SpotlightPO ClosedPositions => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.Portfolio.ClosedPositions"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.Portfolio.ClosedPositions"),
                IsSkipButtonHidden = true,
                SpotlightKind = SpotlightKind.ClosedPositions
            };
        }

        /// <summary>
        /// The only step in this group carries IsLast and the Done label, and it keeps Skip all
        /// hidden.
        /// </summary>
        public static class ProductPage
        {
            public static SpotlightPO MaximizeChart => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.ProductPage.MaximizeChart"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.ProductPage.MaximizeChart"),
                NextButtonText = LocalizationProvider.GetText("SpotlightScreen.DoneButtonText"),
                IsSkipButtonHidden = true,
                IsLast = true,
                SpotlightKind = SpotlightKind.ProductPage
            };
        }

        /// <summary>
        /// Swipe leaves IsLast false, while CFOHeader is flagged last and relabelled Done; both
        /// hide Skip all.
        /// </summary>
        public static class WatchlistDetails
        {
            public static SpotlightPO Swipe => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.WatchlistDetails.Swipe"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.WatchlistDetails.Swipe"),
                IsSkipButtonHidden = true,
                SpotlightKind = SpotlightKind.WatchlistDetails
            };

            /// <summary>
            /// Its kind, WatchlistDetailsCFO, differs from Swipe's WatchlistDetails, so the two
            /// steps target separate kinds.
            /// </summary>
            public static SpotlightPO CFOHeader => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.WatchlistDetails.CFOHeader"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.WatchlistDetails.CFOHeader"),
                IsLast = true,
                NextButtonText = LocalizationProvider.GetText("SpotlightScreen.DoneButtonText"),
                IsSkipButtonHidden = true,
                SpotlightKind = SpotlightKind.WatchlistDetailsCFO
            };
        }

        /// <summary>
        /// None of the four steps sets IsSkipButtonHidden, so Skip all stays visible because the
        /// bool defaults to false. Only Quantity is flagged last and relabelled Done.
        /// </summary>
        public static class TradeTicket
        {
            /// <summary>
            /// Targets kind OrderTypes and keeps the default Next label and a visible Skip all.
            /// </summary>
            public static SpotlightPO ActionMenu => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.TradeTicket.ActionMenu"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.TradeTicket.ActionMenu"),
                SpotlightKind = SpotlightKind.OrderTypes
            };

            public static SpotlightPO MiniChart => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.TradeTicket.MiniChart"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.TradeTicket.MiniChart"),
                SpotlightKind = SpotlightKind.TradeTicketChart
            };

            public static SpotlightPO TradeDirection => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.TradeTicket.TradeDirection"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.TradeTicket.TradeDirection"),
                SpotlightKind = SpotlightKind.TradeDirection
            };

            /// <summary>
            /// Its kind is TradeTicketInputs; as the step flagged last here, it swaps Next for the
            /// localized Done text.
            /// </summary>
            public static SpotlightPO Quantity => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.TradeTicket.Quantity"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.TradeTicket.Quantity"),
                IsLast = true,
                NextButtonText = LocalizationProvider.GetText("SpotlightScreen.DoneButtonText"),
                SpotlightKind = SpotlightKind.TradeTicketInputs
            };
        }

        /// <summary>
        /// Titles and descriptions here are literal English strings, not provider lookups. Only
        /// RFQTabPO's Done label comes from the localization provider, and each step maps to one
        /// order-entry tab kind.
        /// </summary>
        public static class TradeTicketV2
        {
            public static SpotlightPO MarketTabPO => new SpotlightPO
            {
                Title = "Placing a market order",
                Description = "For immediate execution at the best available price",
                SpotlightKind = SpotlightKind.TradeTicketMarketTab
            };

            public static SpotlightPO StopTabPO => new SpotlightPO
            {
                Title = "Placing a stop order",
                Description = "To buy or sell an instrument at a stop level above or below the current market price",
                SpotlightKind = SpotlightKind.TradeTicketStopTab
            };

            public static SpotlightPO LimitTabPO => new SpotlightPO
            {
                Title = "Placing a limit order",
                Description = "To buy or sell an instrument at a limit level below or above the current market price",
                SpotlightKind = SpotlightKind.TradeTicketLimitTab
            };

            /// <summary>
            /// The one step in this group flagged IsLast.
            /// </summary>
            public static SpotlightPO RFQTabPO => new SpotlightPO
            {
                Title = "Requesting Quote",
                Description = "For options/binary options, the final price will be determined by the dealer",
                IsLast = true,
                NextButtonText = LocalizationProvider.GetText("SpotlightScreen.DoneButtonText"),
                SpotlightKind = SpotlightKind.TradeTicketRFQTab
            };
        }

        /// <summary>
        /// AddFunds sets neither IsLast nor IsSkipButtonHidden, so it shows Next and Skip all with
        /// their defaults.
        /// </summary>
        public static class MoreMenu
        {
            public static SpotlightPO AddFunds => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.MoreMenu.AddFunds"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.MoreMenu.AddFunds"),
                SpotlightKind = SpotlightKind.MoreMenuAddFunds
            };
        }

        /// <summary>
        /// Flagged last with Done while leaving Skip all visible, as TradeTicket.Quantity does.
        /// </summary>
        public static class FullScreenChart
        {
            public static SpotlightPO Landscape => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.FullScreenChart.Landscape"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.FullScreenChart.Landscape"),
                NextButtonText = LocalizationProvider.GetText("SpotlightScreen.DoneButtonText"),
                IsLast = true,
                SpotlightKind = SpotlightKind.FullScreenChart
            };
        }

        /// <summary>
        /// A single-step group that is last, shows the Done label and hides Skip all; CFO.Settings
        /// and Markets.Swipe use the same settings.
        /// </summary>
        public static class PriceAlerts
        {
            public static SpotlightPO ActionMenu => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.PriceAlerts.ActionMenu"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.PriceAlerts.ActionMenu"),
                NextButtonText = LocalizationProvider.GetText("SpotlightScreen.DoneButtonText"),
                IsLast = true,
                IsSkipButtonHidden = true,
                SpotlightKind = SpotlightKind.PriceAlertsActionMenu
            };
        }

        /// <summary>
        /// Same settings as PriceAlerts.ActionMenu, differing only in text keys and the kind
        /// CFOSettings.
        /// </summary>
        public static class CFO
        {
            public static SpotlightPO Settings => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.CFO.Settings"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.CFO.Settings"),
                NextButtonText = LocalizationProvider.GetText("SpotlightScreen.DoneButtonText"),
                IsLast = true,
                IsSkipButtonHidden = true,
                SpotlightKind = SpotlightKind.CFOSettings
            };
        }

        /// <summary>
        /// Markets.Swipe is flagged last, unlike the Swipe steps under Portfolio and
        /// WatchlistDetails, which keep Next.
        /// </summary>
        public static class Markets
        {
            public static SpotlightPO Swipe => new SpotlightPO
            {
                Title = LocalizationProvider.GetText("SpotlightScreen.Title.Markets.Swipe"),
                Description = LocalizationProvider.GetText("SpotlightScreen.Description.Markets.Swipe"),
                IsLast = true,
                NextButtonText = LocalizationProvider.GetText("SpotlightScreen.DoneButtonText"),
                IsSkipButtonHidden = true,
                SpotlightKind = SpotlightKind.MarketsWatchlist
            };
        }
    }
}
