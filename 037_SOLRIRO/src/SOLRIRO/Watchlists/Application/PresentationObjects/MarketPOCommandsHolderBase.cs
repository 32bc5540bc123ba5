/*
 * Declares the common row commands a market presentation object binds to. They cover adding to a
 * watchlist from a button or a swipe menu, opening the more menu for a market holder, and buying
 * or selling from a button, a swipe menu or a full swipe. QuickTradeMarketCommandsHolder passes a
 * menu command builder and two factories to the protected constructor, and adds quick-trade
 * commands of its own next to these getters.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Actions.Markets.Interfaces;
using FenvaRex.Mobile.Core.Commands.Markets.Interfaces;
using FenvaRex.Mobile.Core.Commands.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Commands.Watchlists.Interfaces;
using FenvaRex.Mobile.Core.Enums.Orders;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces;
using MvvmCross.Commands;

namespace SOLRIRO.Watchlists.Application.PresentationObjects {
  public abstract class MarketPOCommandsHolderBase : IMarketPOCommandsHolder {
    /// <summary>
    /// A factory delegate: invoking it yields an IMarketTradeAction at the time of use rather than
    /// once at construction.
    /// </summary>
    private readonly Func<IMarketTradeAction> _marketTradeActionFactory;
    private readonly IMvxAsyncCommand<IMarketPO> _addToWatchlistSwipeMenuCommand;
    private readonly IMvxAsyncCommand<IMarketPO> _addToWatchlistCommand;
    /// <summary>
    /// The only command here that takes an IMarketHolder instead of an IMarketPO.
    /// </summary>
    private readonly IMvxAsyncCommand<IMarketHolder> _openMoreMenuCommand;
    private readonly IMvxAsyncCommand<IMarketPO> _buyButtonCommand;
    private readonly IMvxAsyncCommand<IMarketPO> _buySwipeMenuCommand;
    private readonly IMvxAsyncCommand<IMarketPO> _buyFullSwipeCommand;
    private readonly IMvxAsyncCommand<IMarketPO> _sellButtonCommand;
    private readonly IMvxAsyncCommand<IMarketPO> _sellSwipeMenuCommand;
    private readonly IMvxAsyncCommand<IMarketPO> _sellFullSwipeCommand;
    /// <summary>
    /// Protected, so only derived holders build one. The two Func parameters defer creating the
    /// trade action and the add-to-watchlist builder until they are invoked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected MarketPOCommandsHolderBase(
      IOpenMarketMenuCommandBuilder openMarketMenuCommandBuilder
      , Func<IMarketTradeAction> marketTradeActionFactory
      , Func<INavigateToAddToWatchlistViewModelCommandBuilder> navigateToAddToWatchlistViewModelCommandBuilderFactory
    ) { }

    public IMvxAsyncCommand<IMarketPO> AddToWatchlistSwipeMenuCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand<IMarketPO> AddToWatchlistCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand<IMarketHolder> OpenMoreMenuCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand<IMarketPO> BuyButtonCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    /// <summary>
    /// QuickTradeMarketCommandsHolder hides this and the other three swipe getters with new
    /// properties typed for IQuickTradeMarketPO. Code that reads them through this base class or
    /// through IMarketPOCommandsHolder still reaches these getters.
    /// </summary>
    public IMvxAsyncCommand<IMarketPO> BuySwipeMenuCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand<IMarketPO> BuyFullSwipeCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand<IMarketPO> SellButtonCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand<IMarketPO> SellSwipeMenuCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand<IMarketPO> SellFullSwipeCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }
  }
}
