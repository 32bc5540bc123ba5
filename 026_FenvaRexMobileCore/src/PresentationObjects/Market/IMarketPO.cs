/*
 * Describes a market for the presentation layer. It carries buy and sell prices with adjusted
 * formatted versions and price states, plus daily change and spread display fields, watchlist
 * flags, and commands for trading, watchlists and a more menu. It also inherits the subscriber and
 * market-holder contracts, and WaitForSubscription hands back a task with a bool result.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Domain.Interfaces.ChangesNotifications;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market
{
    /// <summary>
    /// Represents Market presentation object
    /// </summary>
    public interface IMarketPO : IPOBase, INamedItem, ISubscriber, IOriginAware, IMarketHolder, IMarketStatusHolder
    {
        decimal BuyPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal SellPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        MarketPrice MarketPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool Subscribed { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Formatted decimal values held apart from the raw BuyPrice and SellPrice.
        /// </summary>
        IFormattedDecimal AdjustedSellPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        IFormattedDecimal AdjustedBuyPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// This flag, and OnWatchlist and ShowSpread, have setters as well as getters, so code
        /// outside the object can change them.
        /// </summary>
        bool AnyWatchlistAvailable { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Unlike the same-named commands in IMarketPOCommandsHolder, these take no parameter,
        /// because the market is the object itself.
        /// </summary>
        IMvxAsyncCommand BuyButtonCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand BuySwipeMenuCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand BuyFullSwipeCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand SellButtonCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand SellSwipeMenuCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand SellFullSwipeCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// A synchronous IMvxCommand, unlike the async buy and sell commands.
        /// </summary>
        IMvxCommand SwipeStartedCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool OnWatchlist { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        int Id { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal DailyPriceChange { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string DailyPointsChange { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool ShowChange { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool ShowChangeDirection { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string SpreadFormatted { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool ShowSpread { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The watchlist and more-menu commands here are synchronous IMvxCommand types, while the
        /// holder interface declares async variants with the same names.
        /// </summary>
        IMvxCommand AddToWatchlistCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        IMvxCommand AddToWatchlistSwipeMenuCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxCommand<IMarketHolder> OpenMoreMenuCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        PriceState BuyPriceState { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        PriceState SellPriceState { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string AdditionalInfoText { [MethodImpl(MethodImplOptions.NoInlining)] get; }

	    /// <summary>
	    /// The offer adjustment comes first and the bid adjustment second. Swapped arguments still
	    /// compile, because both are decimals.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
        void SetAdjustmentsToPricing(decimal offerAdjustment, decimal bidAdjustment);

        /// <summary>
        /// Callers await the task to get a bool; what true or false signals is left to the
        /// implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> WaitForSubscription();
    }
}
