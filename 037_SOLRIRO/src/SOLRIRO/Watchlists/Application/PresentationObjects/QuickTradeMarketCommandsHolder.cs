/*
 * Extends the market row commands with quick trading. The swipe-menu and full-swipe buy and sell
 * commands are replaced by ones that request a quick trade for an IQuickTradeMarketPO. A
 * quick-trade action, a change-quantity navigation command and a NIGO message command are built
 * once in the constructor. Button buy and sell, the watchlist commands and the menu command come
 * from the base class.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Commands.User.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.CommandHolders;
using SOLRIRO.Markets.Contracts.Commands;
using SOLRIRO.Watchlists.Application.Actions;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Watchlists.Contracts.Actions;

namespace SOLRIRO.Watchlists.Application.PresentationObjects {
  public class QuickTradeMarketCommandsHolder: MarketPOCommandsHolderBase, IQuickTradeMarketCommandsHolder {
    /// <summary>
    /// Invoked on every swipe, so each request works on whatever action the factory returns at that
    /// moment.
    /// </summary>
    private readonly Func<IRequestQuickTradeAction> _requestQuickTradeActionFactory;

    public QuickTradeMarketCommandsHolder(
      IOpenMarketMenuCommandBuilder openMarketMenuCommandBuilder
      , Func<IMarketTradeAction> marketTradeActionFactory
      , Func<INavigateToAddToWatchlistViewModelAction> navigateToAddToWatchlistViewModelCommandBuilderFactory
      , Func<IRequestQuickTradeAction> requestQuickTradeActionFactory
      , IQuickTradeAction quickTradeAction
      , INavigateToQuickTradeQuantityViewModelCommandBuilder navigateToQuickTradeQuantityViewModelCommandBuilder
      , IShowNIGOMessageIfNeededCommandBuilder showNIGOMessageIfNeededCommandBuilder
    ) : base(openMarketMenuCommandBuilder, marketTradeActionFactory, navigateToAddToWatchlistViewModelCommandBuilderFactory) {
      _requestQuickTradeActionFactory = requestQuickTradeActionFactory;
      // The property exposes what AttachActionSource returns, not the injected instance itself.
      QuickTradeAction = quickTradeAction.AttachActionSource(ActionSource.Automatic);
      ChangeQuantityCommand = navigateToQuickTradeQuantityViewModelCommandBuilder.BuildCommand();
      ShowNIGOMessageIfNeededCommand = showNIGOMessageIfNeededCommandBuilder.BuildCommand();
      // Menu and full swipe share one call per direction and differ only in the property the view
      // binds to.
      BuySwipeMenuCommand = new MvxAsyncCommand<IQuickTradeMarketPO>(po => RequestQuickTrade(po, Direction.Buy));
      BuyFullSwipeCommand = new MvxAsyncCommand<IQuickTradeMarketPO>(po => RequestQuickTrade(po, Direction.Buy));
      SellSwipeMenuCommand = new MvxAsyncCommand<IQuickTradeMarketPO>(po => RequestQuickTrade(po, Direction.Sell));
      SellFullSwipeCommand = new MvxAsyncCommand<IQuickTradeMarketPO>(po => RequestQuickTrade(po, Direction.Sell));
    }

    public IQuickTradeAction QuickTradeAction { get; }

    public IMvxAsyncCommand<IQuickTradeMarketPO> ChangeQuantityCommand { get; }

    public IMvxAsyncCommand ShowNIGOMessageIfNeededCommand { get; }

    /// <summary>
    /// new hides the base getter, so only callers that see this class's type get this command.
    /// </summary>
    public new IMvxAsyncCommand<IQuickTradeMarketPO> BuySwipeMenuCommand { get; }

    public new IMvxAsyncCommand<IQuickTradeMarketPO> BuyFullSwipeCommand { get; }

    public new IMvxAsyncCommand<IQuickTradeMarketPO> SellSwipeMenuCommand { get; }

    public new IMvxAsyncCommand<IQuickTradeMarketPO> SellFullSwipeCommand { get; }

    /// <summary>
    /// Creates a fresh action, tags it as automatic and as invoked from a list control, then passes
    /// the row and direction to ExecuteGuarded. Example: a full swipe to sell calls this with
    /// Direction.Sell.
    /// </summary>
    private Task RequestQuickTrade(IQuickTradeMarketPO quickTradeMarketPO, Direction direction) =>
      _requestQuickTradeActionFactory()
        .AttachActionSource(ActionSource.Automatic)
        .AttachInvocationOrigin(InvocationOrigin.ListControl)
        .ExecuteGuarded(new RequestQuickTradeActionParams(quickTradeMarketPO, direction));
  }
}
