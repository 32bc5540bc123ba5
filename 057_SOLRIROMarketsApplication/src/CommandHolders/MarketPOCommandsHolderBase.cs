/*
 * Builds the shared set of commands for a market list item: add to watchlist, open the more menu,
 * and buy or sell from a button, a swipe menu or a full swipe. Each command creates a fresh action
 * from its factory every time it runs. The action is marked with an Automatic source and an
 * invocation origin, then run guarded. Buttons use the ClickEvent origin and swipe gestures use
 * ListControl. Buy and sell both go through InvokeMarketTradeAction, which wraps the market id and
 * direction in MarketNavigateToTradeParams.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using MvvmCross.Commands;
using SOLRIRO.Markets.Application.ActionParameters;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Contracts;
using SOLRIRO.Markets.Contracts.Commands;
using SOLRIRO.Watchlists.Contracts.Actions;

namespace SOLRIRO.Markets.Application.CommandHolders;

public abstract partial class MarketPOCommandsHolderBase : IMarketPOCommandsHolder
{
    /// <summary>
    /// Called on every trade, so no action instance is shared between two command runs.
    /// </summary>
    private readonly Func<IMarketTradeAction> _marketTradeActionFactory;

    protected MarketPOCommandsHolderBase(
        IOpenMarketMenuCommandBuilder openMarketMenuCommandBuilder,
        Func<IMarketTradeAction> marketTradeActionFactory,
        Func<INavigateToAddToWatchlistViewModelAction> navigateToAddToWatchlistViewModelActionFactory)
    {
        _marketTradeActionFactory = marketTradeActionFactory;

        // The swipe-menu and click variants differ only in the invocation origin attached to the
        // action.
        AddToWatchlistSwipeMenuCommand = new MvxAsyncCommand<MarketId>(marketId =>
            navigateToAddToWatchlistViewModelActionFactory().AttachActionSource(ActionSource.Automatic).AttachInvocationOrigin(InvocationOrigin.ListControl).ExecuteGuarded(marketId));
        AddToWatchlistCommand = new MvxAsyncCommand<MarketId>(marketId =>
            navigateToAddToWatchlistViewModelActionFactory().AttachActionSource(ActionSource.Automatic).AttachInvocationOrigin(InvocationOrigin.ClickEvent).ExecuteGuarded(marketId));
        // Built by the injected builder and typed on IMarket, unlike the other commands, which
        // take a MarketId.
        OpenMoreMenuCommand = openMarketMenuCommandBuilder.BuildCommand();
        BuyButtonCommand = new MvxAsyncCommand<MarketId>(marketId => InvokeBuyMarketTradeAction(marketId, InvocationOrigin.ClickEvent));
        BuySwipeMenuCommand = new MvxAsyncCommand<MarketId>(marketId => InvokeBuyMarketTradeAction(marketId, InvocationOrigin.ListControl));
        // Swipe-menu and full-swipe buys both pass ListControl, so the trade action cannot tell
        // them apart by origin. The same holds for the sell pair.
        BuyFullSwipeCommand = new MvxAsyncCommand<MarketId>(marketId => InvokeBuyMarketTradeAction(marketId, InvocationOrigin.ListControl));
        SellButtonCommand = new MvxAsyncCommand<MarketId>(marketId => InvokeSellMarketTradeAction(marketId, InvocationOrigin.ClickEvent));
        SellSwipeMenuCommand = new MvxAsyncCommand<MarketId>(marketId => InvokeSellMarketTradeAction(marketId, InvocationOrigin.ListControl));
        SellFullSwipeCommand = new MvxAsyncCommand<MarketId>(marketId => InvokeSellMarketTradeAction(marketId, InvocationOrigin.ListControl));
    }

    public IMvxAsyncCommand<MarketId> AddToWatchlistSwipeMenuCommand { get; }

    public IMvxAsyncCommand<MarketId> AddToWatchlistCommand { get; }

    public IMvxAsyncCommand<IMarket> OpenMoreMenuCommand { get; }

    public IMvxAsyncCommand<MarketId> BuyButtonCommand { get; }

    public IMvxAsyncCommand<MarketId> BuySwipeMenuCommand { get; }

    public IMvxAsyncCommand<MarketId> BuyFullSwipeCommand { get; }

    public IMvxAsyncCommand<MarketId> SellButtonCommand { get; }

    public IMvxAsyncCommand<MarketId> SellSwipeMenuCommand { get; }

    public IMvxAsyncCommand<MarketId> SellFullSwipeCommand { get; }

    private async Task InvokeBuyMarketTradeAction(MarketId marketId, InvocationOrigin invocationOrigin) =>
            await InvokeMarketTradeAction(invocationOrigin, marketId, Direction.Buy);

    private async Task InvokeSellMarketTradeAction(MarketId marketId, InvocationOrigin invocationOrigin) =>
        await InvokeMarketTradeAction(invocationOrigin, marketId, Direction.Sell);

    /// <summary>
    /// The origin comes first here, unlike in the buy and sell wrappers, so callers must keep the
    /// argument order in mind.
    /// </summary>
    private async Task InvokeMarketTradeAction(InvocationOrigin invocationOrigin, MarketId marketId, Direction direction)
    {
        var marketTradeAction = _marketTradeActionFactory()
                                    .AttachActionSource(ActionSource.Automatic)
                                    .AttachInvocationOrigin(invocationOrigin);

        var actionParameter = new MarketNavigateToTradeParams(marketId, direction);

        await marketTradeAction.ExecuteGuarded(actionParameter);
    }
}
