/*
 * Gathers the market commands as async commands that take their target as a parameter. The target
 * is the market for buy, sell and watchlist, and an IMarketHolder for the more menu, so one holder
 * can act on whichever item is passed in.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces
{
    /// <summary>
    /// Represents MarketPO commands holder
    /// </summary>
    public interface IMarketPOCommandsHolder
    {
        IMvxAsyncCommand<IMarketPO> AddToWatchlistSwipeMenuCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IMarketPO> AddToWatchlistCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IMarketHolder> OpenMoreMenuCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Buy, and sell below, each come in three triggers: a button, a swipe-menu entry and a
        /// full swipe, and each trigger has its own command.
        /// </summary>
        IMvxAsyncCommand<IMarketPO> BuyButtonCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IMarketPO> BuySwipeMenuCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IMarketPO> BuyFullSwipeCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IMarketPO> SellButtonCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IMarketPO> SellSwipeMenuCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMvxAsyncCommand<IMarketPO> SellFullSwipeCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
