using DryIoc;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.Actions.Portfolio;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using FenvaRex.Mobile.Core.ViewModels.Positions;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Plugin.Messenger;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Portfolio.Contracts.Observers;
using Xunit;
using BackendServer = FenvaRex.Backend.Backend;
using Store = FenvaRex.Backend.Store;

namespace FenvaRex.Tests;

/// <summary>The portfolio's jobs against the backend stand-in, through the app's container.</summary>
public class PortfolioJobsTests
{
    // The platform's dialogs: every dialog is answered with its first button, a more menu with its close-all option.
    private sealed class FirstButton : IDialogPresenter
    {
        public Task<IDialogResult> Present(IDialog dialog) => Task.FromResult(PortfolioActionsTests.Fake.Of<IDialogResult>(("Option", DialogOption.First)));
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) =>
            Task.FromResult(actionSheet.Options.FirstOrDefault(o => o.Id == PortfolioItemMoreMenuActionBase<OpenPositionsMoreMenuParams>.CloseAllOptions));
    }

    // The platform's views: keeps each screen shown.
    internal sealed class Views : IMvxViewPresenter
    {
        public List<object> Shown { get; } = new();
        public Task<bool> Show(MvxViewModelRequest request)
        {
            lock (Shown) Shown.Add((request as MvxViewModelInstanceRequest)?.ViewModelInstance);
            return Task.FromResult(true);
        }
        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);
        public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
        public T Last<T>() { lock (Shown) return Shown.OfType<T>().LastOrDefault(); }
    }

    internal static async Task Until(Func<bool> condition)
    {
        var deadline = DateTime.UtcNow.AddSeconds(15);
        while (!condition() && DateTime.UtcNow < deadline)
            await Task.Delay(100);
        Assert.True(condition());
    }

    /// <summary>Starts the app and the backend, signs the user in; the account is the user's client account on the backend.</summary>
    internal static async Task<(FenvaRex.Mobile.Core.App App, BackendServer Backend, Store.Account Account, List<string> Snackbars)> Start(string user,
        IMvxViewPresenter views = null)
    {
        var app = AppTests.StartApp(views);
        app.Container.RegisterInstance<IDialogPresenter>(new FirstButton());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IAnalyticsTracker>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IThemeRepository>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IPlatformDeviceInfo>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<SOLRIRO.Shared.Abstractions.Services.ISecureBrowserService>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces.ILocalyticsInboxService>());
        var backend = await BackendStartTests.StartBackend(app);
        var signedIn = await BackendStartTests.SignIn(app, user);
        var snackbars = new List<string>();
        app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(m => { lock (snackbars) snackbars.AddRange(new[] { m.Payload?.Key, m.Payload?.Message }); }, MvxReference.Strong);
        return (app, backend, backend.Store.FindAccount(signedIn.CurrentClientAccountId), snackbars);
    }

    internal static void Trade(BackendServer backend, Store.Account account, int marketId, int tradingAccountId, decimal quantity,
        Direction direction = Direction.Buy) =>
        backend.Store.Trade(account, new NewTradeOrderRequestDTO { MarketId = marketId, Direction = direction, Quantity = quantity, TradingAccountId = tradingAccountId });

    [Theory]
    [InlineData("cfd", 401, 400, 403, 1000)]
    [InlineData("equity", 501, 406, 407, 10)]
    public async Task The_portfolio_tab_lists_positions_orders_and_history_and_a_trade_on_the_stream_adds_a_row(
        string user, int tradingAccountId, int market, int otherMarket, int quantity)
    {
        var (app, backend, account, _) = await Start(user);
        await using var _ = backend;
        Trade(backend, account, market, tradingAccountId, quantity);
        Trade(backend, account, market, tradingAccountId, 2 * quantity);
        var order = new NewStopLimitOrderRequestDTO { MarketId = market, Direction = Direction.Buy, Quantity = quantity, TradingAccountId = tradingAccountId, TriggerPrice = 1m };
        backend.Store.PlaceOrder(account, order, OrderType.Limit);
        backend.Store.CancelOrder(account, backend.Store.PlaceOrder(account, order, OrderType.Limit).OrderId);

        var portfolio = app.Container.Resolve<PortfolioViewModel>();
        portfolio.Prepare(PortfolioPrepareParams.OpenPositions);
        await portfolio.Initialize();
        var (positions, orders) = (portfolio.PositionsViewModel, portfolio.OrdersViewModel);
        await Until(() => positions.OpenItems.Count == 1 && positions.ClosedItems.Count >= 2 && orders.OpenItems.Count == 1 && orders.ClosedItems.Count >= 1);
        Assert.Equal(2, Assert.IsAssignableFrom<IPositionsAggregatePO>(positions.OpenItems.Single()).TradesCount);
        Assert.IsAssignableFrom<IOrderPO>(orders.OpenItems.Single());

        Trade(backend, account, otherMarket, tradingAccountId, quantity);
        await Until(() => positions.OpenItems.Count == 2);
        backend.Store.PlaceOrder(account, order, OrderType.Limit);
        await Until(() => orders.OpenItems.Count == 2);
    }

    [Theory]
    [InlineData("cfd", 401, 400, 1000)]
    [InlineData("equity", 501, 406, 10)]
    public async Task A_selected_position_opens_its_close_screen_which_closes_part_of_it_then_the_rest(string user, int tradingAccountId, int market,
        int quantity)
    {
        var views = new Views();
        var (app, backend, account, snackbars) = await Start(user, views);
        await using var _ = backend;
        Trade(backend, account, market, tradingAccountId, 3 * quantity);
        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();

        async Task Close(decimal part)
        {
            await Until(() => positions.OpenItems.Count == 1);
            positions.ItemClickedCommand.Execute(positions.OpenItems.Single());
            await Until(() => views.Last<ClosePositionViewModel>() is { PositionsAggregate: not null });
            var close = views.Last<ClosePositionViewModel>();
            close.ViewAppeared();
            Assert.Equal(FenvaRex.Domain.Enums.Direction.Sell, close.Direction); // the close trade's direction, opposite to the bought position's
            close.QuantityToClose = part;
            await Until(() => close.CanClose);
            await close.ClosePositionCommand.ExecuteAsync();
        }

        await Close(quantity);
        await Until(() => account.Positions.Single().Quantity == 2 * quantity);
        await Until(() => snackbars.Contains("PositionClosedSuccessfully"));
        await Close(2 * quantity);
        await Until(() => account.Positions.Count == 0 && positions.OpenItems.Count == 0);
    }

    [Fact]
    public async Task A_cash_equity_history_reads_the_buy_and_both_closes_as_sells()
    {
        var (app, backend, account, _) = await Start("equity");
        await using var _ = backend;
        Trade(backend, account, 406, 501, 10);
        Trade(backend, account, 406, 501, 4, Direction.Sell);
        Trade(backend, account, 406, 501, 6, Direction.Sell);
        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();

        // A fill's action reads as its direction (the full close read as direction 3).
        await Until(() => positions.ClosedItems.OfType<IClosedPositionPO>().Count() == 3);
        Assert.Equal(new[] { FenvaRex.Domain.Enums.Direction.Buy, FenvaRex.Domain.Enums.Direction.Sell, FenvaRex.Domain.Enums.Direction.Sell },
            positions.ClosedItems.OfType<IClosedPositionPO>().Select(c => c.Direction).OrderBy(d => d));
    }

    [Theory]
    [InlineData("cfd", 401, 400, 1000)] // a cash-equity order opens the V2 order details (OrderDetailsV2Tests)
    public async Task A_selected_order_opens_the_ticket_on_its_order_segment_in_the_edit_state(string user, int tradingAccountId, int market, int quantity)
    {
        var views = new Views();
        var (app, backend, account, _) = await Start(user, views);
        await using var _ = backend;
        backend.Store.PlaceOrder(account, new NewStopLimitOrderRequestDTO { MarketId = market, Direction = Direction.Buy, Quantity = quantity, TradingAccountId = tradingAccountId, TriggerPrice = 1m }, OrderType.Limit);
        var orders = app.Container.Resolve<OrdersViewModel>();
        await orders.Initialize();
        await Until(() => orders.OpenItems.Count == 1);
        var row = Assert.IsAssignableFrom<IOrderPO>(orders.OpenItems.Single());

        await ((IMvxAsyncCommand<IPOBase>)orders.ItemClickedCommand).ExecuteAsync(row);

        var ticket = views.Last<FenvaRex.Mobile.Core.ViewModels.TradeTicketViewModel>();
        Assert.Equal((State.Edit, TransactionGeneralType.Order, row.Order.OrderId, (decimal?)quantity),
            (ticket.NavigationParameter.State, ticket.NavigationParameter.TransactionGeneralType, ticket.NavigationParameter.Order.OrderId, ticket.NavigationParameter.Quantity));
        // The order's quantity and price are shown to edit (the quantity was cleared as the ticket initialized, the price never set).
        await Until(() => ticket.AreViewModelsInitialized);
        var order = (FenvaRex.Mobile.Core.ViewModels.OrderViewModel)ticket.OrderViewModel;
        Assert.Equal(((decimal?)quantity, (decimal?)1m, false), (order.Quantity, order.OrderPrice, order.IsDirty));
    }

    [Fact]
    public async Task A_positions_pnl_follows_the_streamed_price()
    {
        var (app, backend, account, _) = await Start("cfd");
        await using var _ = backend;
        Trade(backend, account, 400, 401, 100000);
        var position = Assert.Single(await app.Container.Resolve<IOpenPositionsPool>().GetOpenPositions());

        var pnls = new List<FenvaRex.Domain.Models.Money>();
        using var subscription = app.Container.Resolve<IPnLObserver>().GetPnLObservable(position).Subscribe(m => { lock (pnls) pnls.Add(m); });
        // The session start loads the FX rates: the USD market's P&L comes in the account's GBP.
        await Until(() => { lock (pnls) return pnls.Select(p => p.Value).Distinct().Count() > 2 && pnls[^1].Currency?.ISO == "GBP"; });

        Assert.Contains(pnls, p => p.Value != 0);
    }

    [Theory]
    [InlineData("cfd", 401, 400, 1000, "OrderHasBeenCancelled")]
    [InlineData("equity", 501, 406, 10, "OrderV2IsCancelling")]
    public async Task Cancelling_an_order_on_its_row_asks_then_cancels_it_on_the_backend(string user, int tradingAccountId, int market, int quantity,
        string snackbar)
    {
        var (app, backend, account, snackbars) = await Start(user);
        await using var _ = backend;
        backend.Store.PlaceOrder(account, new NewStopLimitOrderRequestDTO { MarketId = market, Direction = Direction.Buy, Quantity = quantity, TradingAccountId = tradingAccountId, TriggerPrice = 1m }, OrderType.Limit);
        // The orders screen of an earlier visit to the tab is still there, as after the tab was left and opened again.
        await app.Container.Resolve<OrdersViewModel>().Initialize();
        var orders = app.Container.Resolve<OrdersViewModel>();
        await orders.Initialize();
        await Until(() => orders.OpenItems.Count == 1);
        var row = Assert.IsAssignableFrom<IOrderPO>(orders.OpenItems.Single());

        await ((IMvxAsyncCommand<IOrder>)row.CancelOrderCommand).ExecuteAsync(row.Order);

        Assert.Equal(OrderStatus.Cancelled, Assert.Single(account.Orders).Status);
        Assert.Contains(snackbar, snackbars);
        await Until(() => orders.OpenItems.Count == 0);
    }

    [Fact]
    public async Task Close_all_in_the_positions_more_menu_closes_both_directions_on_the_backend_and_confirms_it()
    {
        var (app, backend, account, snackbars) = await Start("cfd");
        await using var _ = backend;
        Trade(backend, account, 400, 401, 1000);
        Trade(backend, account, 403, 401, 2, Direction.Sell);
        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();
        await Until(() => positions.OpenItems.Count == 2);

        await ((IMvxAsyncCommand)positions.TopMenu[NavigationActionItemType.Menu].Command).ExecuteAsync();

        Assert.Empty(account.Positions);
        Assert.Contains("AllPositionsClosedSuccessfully", snackbars);
        await Until(() => positions.OpenItems.Count == 0);
    }
}
