/*
 * Tests of the portfolio tab. Start starts the app with fake dialogs and device services, starts
 * the backend, signs in, and collects the key and message of every snackbar. The end-to-end tests
 * seed the backend store directly with Trade and PlaceOrder and then wait with AppTests.Until for
 * the view models to catch up. Other tests resolve a single action or the tabs manager and feed it
 * faked presentation objects built by Position, Aggregate, PositionsScreen and Tab. They then
 * check the resulting OpenItems order or the calls recorded on the fakes. The rest cover API
 * failures through request modifiers, DMA requests through the sent-request log, and the
 * netted-price and crypto P&L calculators.
 */
using DryIoc;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;
using FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Actions.Portfolio;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using FenvaRex.Mobile.Core.ViewModels.Positions;
using FenvaRex.Mobile.Core;
using MapsterMapper;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters.Hints;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Refit;
using SOLRIRO.FenvaRex.Common.Enums;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Portfolio.Application.Storage;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.Portfolio.Contracts.Observers;
using SOLRIRO.Shared.Abstractions.Factories;
using Xunit;
using BackendServer = FenvaRex.Backend.Backend;
using Fake = FenvaRex.Tests.AppTests.Fake;
using OrderStatusReasonCode = FenvaRex.Domain.Enums.OrderStatusReasonCode;
using Store = FenvaRex.Backend.Store;

namespace FenvaRex.Tests;

// The portfolio tab's jobs against the backend stand-in, the rules of its lists and menus, and its API's failures.
public class PortfolioTests
{
    // The platform's dialogs: every dialog is answered with its first button, a more menu with its close-all option.
    private sealed class FirstButton : IDialogPresenter
    {
        /// <summary>
        /// Every confirmation dialog is answered with DialogOption.First.
        /// </summary>
        public Task<IDialogResult> Present(IDialog dialog) => Task.FromResult(Fake.Of<IDialogResult>(("Option", DialogOption.First)));
        /// <summary>
        /// Any action sheet is answered with its close-all option. The result is null when the
        /// sheet has no option with that id.
        /// </summary>
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) =>
            Task.FromResult(actionSheet.Options.FirstOrDefault(o => o.Id == PortfolioItemMoreMenuActionBase<OpenPositionsMoreMenuParams>.CloseAllOptions));
    }

    // The platform's views: keeps each screen shown.
    internal sealed class Views : IMvxViewPresenter
    {
        /// <summary>
        /// Holds the instance of each view model shown, or null for requests that carry no
        /// instance. Access is locked because Show and Last can run on different threads.
        /// </summary>
        public List<object> Shown { get; } = new();
        public Task<bool> Show(MvxViewModelRequest request)
        {
            lock (Shown) Shown.Add((request as MvxViewModelInstanceRequest)?.ViewModelInstance);
            return Task.FromResult(true);
        }
        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);
        public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
        /// <summary>
        /// Returns the most recently shown screen of type T, or null when none has been shown yet.
        /// </summary>
        public T Last<T>() { lock (Shown) return Shown.OfType<T>().LastOrDefault(); }
    }

    /// <summary>Starts the app and the backend, signs the user in; the account is the user's client account on the backend.</summary>
    internal static async Task<(FenvaRex.Mobile.Core.App App, BackendServer Backend, Store.Account Account, List<string> Snackbars)> Start(string user,
        IMvxViewPresenter views = null)
    {
        // With views null the app keeps its default view presenter.
        var app = AppTests.StartApp(views);
        // These registrations come after the app has started, so they replace what the start
        // registered for later resolutions.
        app.Container.RegisterInstance<IDialogPresenter>(new FirstButton());
        app.Container.RegisterInstance(Fake.Of<IAnalyticsTracker>());
        app.Container.RegisterInstance(Fake.Of<IThemeRepository>());
        app.Container.RegisterInstance(Fake.Of<IPlatformDeviceInfo>());
        app.Container.RegisterInstance(Fake.Of<SOLRIRO.Shared.Abstractions.Services.ISecureBrowserService>());
        app.Container.RegisterInstance(Fake.Of<FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces.ILocalyticsInboxService>());
        var backend = await BackendStartTests.StartBackend(app);
        var signedIn = await BackendStartTests.SignIn(app, user);
        var snackbars = new List<string>();
        // A strong reference keeps the subscription alive for the whole test. Both key and message
        // are added to one list, so a Contains check matches either.
        app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(m => { lock (snackbars) snackbars.AddRange(new[] { m.Payload?.Key, m.Payload?.Message }); }, MvxReference.Strong);
        // The returned account is the backend's record for the signed-in user's current client
        // account.
        return (app, backend, backend.Store.FindAccount(signedIn.CurrentClientAccountId), snackbars);
    }

    /// <summary>
    /// Places a trade straight into the backend store, not through the app; the direction defaults
    /// to Buy.
    /// </summary>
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
        // Two buys on the same market form one open row: an aggregate with two trades.
        Trade(backend, account, market, tradingAccountId, quantity);
        Trade(backend, account, market, tradingAccountId, 2 * quantity);
        var order = new NewStopLimitOrderRequestDTO { MarketId = market, Direction = Direction.Buy, Quantity = quantity, TradingAccountId = tradingAccountId, TriggerPrice = 1m };
        // One limit order stays open, and a second is placed and immediately cancelled so that it
        // shows among the closed orders.
        backend.Store.PlaceOrder(account, order, OrderType.Limit);
        backend.Store.CancelOrder(account, backend.Store.PlaceOrder(account, order, OrderType.Limit).OrderId);

        var portfolio = app.Container.Resolve<PortfolioViewModel>();
        portfolio.Prepare(PortfolioPrepareParams.OpenPositions);
        await portfolio.Initialize();
        var (positions, orders) = (portfolio.PositionsViewModel, portfolio.OrdersViewModel);
        // Closed counts are lower bounds, because the history can hold rows beyond the ones seeded
        // here.
        await AppTests.Until(() => positions.OpenItems.Count == 1 && positions.ClosedItems.Count >= 2 && orders.OpenItems.Count == 1 && orders.ClosedItems.Count >= 1);
        Assert.Equal(2, Assert.IsAssignableFrom<IPositionsAggregatePO>(positions.OpenItems.Single()).TradesCount);
        Assert.IsAssignableFrom<IOrderPO>(orders.OpenItems.Single());

        // The trade and the order placed after the lists loaded reach the app without a reload,
        // each adding an open row.
        Trade(backend, account, otherMarket, tradingAccountId, quantity);
        await AppTests.Until(() => positions.OpenItems.Count == 2);
        backend.Store.PlaceOrder(account, order, OrderType.Limit);
        await AppTests.Until(() => orders.OpenItems.Count == 2);
    }

    [Theory]
    [InlineData("cfd", 401, 400, 1000)]
    [InlineData("equity", 501, 406, 10)]
    [InlineData("crypto", 601, 408, 1)]
    public async Task A_selected_position_opens_its_close_screen_which_closes_part_of_it_then_the_rest(string user, int tradingAccountId, int market,
        int quantity)
    {
        // Records shown screens so the test can reach the close-position screen that a row click
        // opens.
        var views = new Views();
        var (app, backend, account, snackbars) = await Start(user, views);
        await using var _ = backend;
        Trade(backend, account, market, tradingAccountId, 3 * quantity);
        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();

        // Waits for the single open row, clicks it, and waits until the close screen has its
        // positions aggregate. It then enters the part to close, waits until closing is allowed,
        // and runs the close command.
        async Task Close(decimal part)
        {
            await AppTests.Until(() => positions.OpenItems.Count == 1);
            positions.ItemClickedCommand.Execute(positions.OpenItems.Single());
            await AppTests.Until(() => views.Last<ClosePositionViewModel>() is { PositionsAggregate: not null });
            var close = views.Last<ClosePositionViewModel>();
            close.ViewAppeared();
            Assert.Equal(FenvaRex.Domain.Enums.Direction.Sell, close.Direction); // the close trade's direction, opposite to the bought position's
            close.QuantityToClose = part;
            await AppTests.Until(() => close.CanClose);
            await close.ClosePositionCommand.ExecuteAsync();
        }

        // Three lots are open. Closing one leaves two on the backend (for "cfd": 3000, then 2000),
        // and closing two more leaves none.
        await Close(quantity);
        await AppTests.Until(() => account.Positions.Single().Quantity == 2 * quantity);
        await AppTests.Until(() => snackbars.Contains("PositionClosedSuccessfully"));
        await Close(2 * quantity);
        await AppTests.Until(() => account.Positions.Count == 0 && positions.OpenItems.Count == 0);
    }

    [Fact]
    public async Task A_cash_equity_history_reads_the_buy_and_both_closes_as_sells()
    {
        var (app, backend, account, _) = await Start("equity");
        await using var _ = backend;
        // Buying 10 and then selling 4 and 6 gives three fills in the history.
        Trade(backend, account, 406, 501, 10);
        Trade(backend, account, 406, 501, 4, Direction.Sell);
        Trade(backend, account, 406, 501, 6, Direction.Sell);
        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();

        // A fill's action reads as its direction.
        await AppTests.Until(() => positions.ClosedItems.OfType<IClosedPositionPO>().Count() == 3);
        // Directions are sorted before comparing, so the history's listing order does not matter.
        Assert.Equal(new[] { FenvaRex.Domain.Enums.Direction.Buy, FenvaRex.Domain.Enums.Direction.Sell, FenvaRex.Domain.Enums.Direction.Sell },
            positions.ClosedItems.OfType<IClosedPositionPO>().Select(c => c.Direction).OrderBy(d => d));
    }

    [Theory]
    [InlineData("cfd", 401, 400, 1000)] // a cash-equity order opens the V2 order details (TradeTicketV2Tests)
    public async Task A_selected_order_opens_the_ticket_on_its_order_segment_in_the_edit_state(string user, int tradingAccountId, int market, int quantity)
    {
        var views = new Views();
        var (app, backend, account, _) = await Start(user, views);
        await using var _ = backend;
        backend.Store.PlaceOrder(account, new NewStopLimitOrderRequestDTO { MarketId = market, Direction = Direction.Buy, Quantity = quantity, TradingAccountId = tradingAccountId, TriggerPrice = 1m }, OrderType.Limit);
        var orders = app.Container.Resolve<OrdersViewModel>();
        await orders.Initialize();
        await AppTests.Until(() => orders.OpenItems.Count == 1);
        var row = Assert.IsAssignableFrom<IOrderPO>(orders.OpenItems.Single());

        // Clicking the row navigates to the trade ticket, captured by Views.
        await ((IMvxAsyncCommand<IPOBase>)orders.ItemClickedCommand).ExecuteAsync(row);

        var ticket = views.Last<FenvaRex.Mobile.Core.ViewModels.TradeTicketViewModel>();
        // The ticket is opened in the edit state on the order segment, for this order and its
        // quantity.
        Assert.Equal((State.Edit, TransactionGeneralType.Order, row.Order.OrderId, (decimal?)quantity),
            (ticket.NavigationParameter.State, ticket.NavigationParameter.TransactionGeneralType, ticket.NavigationParameter.Order.OrderId, ticket.NavigationParameter.Quantity));
        // The order's quantity and price are shown to edit.
        await AppTests.Until(() => ticket.AreViewModelsInitialized);
        var order = (FenvaRex.Mobile.Core.ViewModels.OrderViewModel)ticket.OrderViewModel;
        // The loaded quantity and trigger price do not count as the user's edits, so IsDirty stays
        // false.
        Assert.Equal(((decimal?)quantity, (decimal?)1m, false), (order.Quantity, order.OrderPrice, order.IsDirty));
    }

    [Fact]
    public async Task A_positions_pnl_follows_the_streamed_price()
    {
        var (app, backend, account, _) = await Start("cfd");
        await using var _ = backend;
        // A large buy on market 400, so that small price moves give P&L values that differ.
        Trade(backend, account, 400, 401, 100000);
        var position = Assert.Single(await app.Container.Resolve<IOpenPositionsPool>().GetOpenPositions());

        var pnls = new List<FenvaRex.Domain.Models.Money>();
        // Each P&L emitted for the position is collected. The subscription is disposed when the
        // test ends.
        using var subscription = app.Container.Resolve<IPnLObserver>().GetPnLObservable(position).Subscribe(m => { lock (pnls) pnls.Add(m); });
        // The session start loads the FX rates: the USD market's P&L comes in the account's GBP.
        await AppTests.Until(() => { lock (pnls) return pnls.Select(p => p.Value).Distinct().Count() > 2 && pnls[^1].Currency?.ISO == "GBP"; });

        // At least one emitted value is non-zero, so the P&L moved with the price.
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
        await AppTests.Until(() => orders.OpenItems.Count == 1);
        var row = Assert.IsAssignableFrom<IOrderPO>(orders.OpenItems.Single());

        // The command takes the row's order. FirstButton confirms the question, and the order is
        // cancelled on the backend before the command completes.
        await ((IMvxAsyncCommand<IOrder>)row.CancelOrderCommand).ExecuteAsync(row.Order);

        Assert.Equal(OrderStatus.Cancelled, Assert.Single(account.Orders).Status);
        // The snackbar key differs by account type: "OrderHasBeenCancelled" for "cfd" and
        // "OrderV2IsCancelling" for "equity".
        Assert.Contains(snackbar, snackbars);
        await AppTests.Until(() => orders.OpenItems.Count == 0);
    }

    [Fact]
    public async Task Close_all_in_the_positions_more_menu_closes_both_directions_on_the_backend_and_confirms_it()
    {
        var (app, backend, account, snackbars) = await Start("cfd");
        await using var _ = backend;
        // A buy on market 400 and a sell on market 403 give two open positions in opposite
        // directions.
        Trade(backend, account, 400, 401, 1000);
        Trade(backend, account, 403, 401, 2, Direction.Sell);
        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();
        await AppTests.Until(() => positions.OpenItems.Count == 2);

        // The top menu's Menu item opens the more menu. FirstButton picks close-all there and then
        // confirms the close.
        await ((IMvxAsyncCommand)positions.TopMenu[NavigationActionItemType.Menu].Command).ExecuteAsync();

        Assert.Empty(account.Positions);
        Assert.Contains("AllPositionsClosedSuccessfully", snackbars);
        await AppTests.Until(() => positions.OpenItems.Count == 0);
    }

    // The platform's dialogs: records what was shown and answers with the option of the given id (none: cancelled).
    internal class Dialogs(int? choose) : IDialogPresenter
    {
        /// <summary>
        /// Every action sheet and dialog presented is recorded. Dialogs get a null result.
        /// </summary>
        public List<IActionSheet> Sheets { get; } = new();
        public List<IDialog> Shown { get; } = new();
        public Task<IDialogResult> Present(IDialog dialog)
        {
            Shown.Add(dialog);
            return Task.FromResult<IDialogResult>(null);
        }
        public Task<IActionSheetOption> Present(IActionSheet actionSheet)
        {
            Sheets.Add(actionSheet);
            return Task.FromResult(actionSheet.Options.FirstOrDefault(o => o.Id == choose));
        }
    }

    private static (DryIoc.IContainer Container, Dialogs Dialogs) StartWithDialogs(int? choose = null)
    {
        var container = AppTests.StartApp().Container;
        // The presenter replaces the app's presenter, so the menus under test present their sheets
        // to it.
        var dialogs = new Dialogs(choose);
        container.RegisterInstance<IDialogPresenter>(dialogs);
        return (container, dialogs);
    }

    [Fact]
    public async Task Active_orders_more_menu_offers_the_view_switch_and_cancel_all_and_hands_back_the_choice()
    {
        // Option 1 is chosen, which is cancel-all in this menu.
        var (container, dialogs) = StartWithDialogs(choose: 1);
        var loc = container.Resolve<ILocalizationProvider>();
        var dismissed = 0;

        var chosen = await container.Resolve<IActiveOrdersMoreMenuAction>()
            .ExecuteGuarded(new PortfolioItemMoreMenuParams(() => dismissed++, isAdvancedView: false, hasAnyItemsToClose: true));

        var sheet = Assert.Single(dialogs.Sheets);
        Assert.Equal(loc["PositionsMoreTitle"], sheet.Title);
        // With the advanced view off, option 0 offers to switch to it. The cancel-all title is
        // localized and passed through ToUpperFirstLetters.
        Assert.Equal(new[] { (0, loc["SwitchToAdvancedView"]), (1, loc["CancelAllOrders"].ToUpperFirstLetters()) },
            sheet.Options.Select(o => (o.Id, o.Title)));
        // The chosen option is handed back and the callback ran exactly once.
        Assert.Equal((1, 1), (chosen.Id, dismissed));
    }

    [Theory]
    [InlineData(false, true, true, "SwitchToIndividualView,SwitchToAdvancedView,CloseAllPositions")]
    [InlineData(true, false, false, "SwitchToNettedView,SwitchToSimpleView")]
    public async Task Open_positions_more_menu_puts_the_netting_switch_first_and_close_all_only_when_there_is_something_to_close(
        bool advanced, bool hasItems, bool inNet, string keys)
    {
        var (container, dialogs) = StartWithDialogs(choose: 2);
        var loc = container.Resolve<ILocalizationProvider>();

        var chosen = await container.Resolve<IOpenPositionsMoreMenuAction>()
            .ExecuteGuarded(new OpenPositionsMoreMenuParams(() => { }, advanced, hasItems, inNet));

        // Expected ids are assigned by position from {2, 0, 1}: the netting switch is id 2 and
        // comes first, then the view switch (0), then close-all (1). The first row is in net, so
        // it offers the individual view, then advanced, then close-all because there are items.
        // The second row is not in net and is advanced, so it offers the netted and simple views,
        // with no close-all.
        var expected = keys.Split(',').Select((key, i) => (new[] { 2, 0, 1 }[i], key == "CloseAllPositions" ? loc[key].ToUpperFirstLetters() : loc[key]));
        Assert.Equal(expected, dialogs.Sheets.Single().Options.Select(o => (o.Id, o.Title)));
        // Option 2, the netting switch, is what comes back.
        Assert.Equal(2, chosen.Id);
    }

    /// <summary>
    /// A fake position with a market name, a creation day in a fixed month, and an IsSinglePosition
    /// flag.
    /// </summary>
    private static IPositionPO Position(string market, int day, bool single = true) =>
        Fake.Of<IPositionPO>(("MarketName", market), ("CreatedAt", new DateTime(2026, 12, day)), ("IsSinglePosition", single));

    /// <summary>
    /// A fake aggregate for one market, with its positions and the collapsing row that goes below
    /// them when expanded.
    /// </summary>
    private static IPositionsAggregatePO Aggregate(string market, params IPositionPO[] positions) =>
        Fake.Of<IPositionsAggregatePO>(("MarketName", market), ("Positions", (IReadOnlyList<IPositionPO>)positions),
            ("CollapsingItem", Fake.Of<IPositionCollapsingItemPO>()));

    /// <summary>
    /// A fake positions screen with its net flag, its open rows, and the interactions the actions
    /// invoke when they rebuild the list.
    /// </summary>
    private static IPositionsViewModel PositionsScreen(bool inNet, params IPOBase[] items) =>
        Fake.Of<IPositionsViewModel>(("ItemsInNet", inNet), ("OpenItems", new CiConcurrentObservableCollection<IPOBase>(items)),
            ("RefreshCollectionSubscriptionsInteraction", new CiInteraction()), ("RefreshListInteraction", new CiInteraction<bool>()));

    /// <summary>
    /// Registers a connectivity watcher reporting the given network access; the positions actions
    /// check it before they rebuild the list.
    /// </summary>
    private static DryIoc.IContainer StartOnline(NetworkAccess access = NetworkAccess.Internet)
    {
        var container = AppTests.StartApp().Container;
        container.RegisterInstance(Fake.Of<IConnectivityWatcher>(("CurrentNetworkAccess", access)));
        return container;
    }

    [Fact]
    public async Task Netted_view_shows_a_market_with_several_positions_as_one_collapsed_row_and_a_lone_position_as_itself()
    {
        var container = StartOnline();
        var screen = PositionsScreen(true);
        // Created with IsSinglePosition false, so the assertion below shows the action sets it.
        var lone = Position("Oil", 3, single: false);
        var gold = Aggregate("Gold", Position("Gold", 2), Position("Gold", 1));

        await container.Resolve<IReplacePositionsWithNewSourceAction>().AttachDataContext(screen)
            .ExecuteGuarded(new[] { Aggregate("Oil", lone), gold });

        // Gold comes before Oil by market name. Gold's two positions form one collapsed row. Oil's
        // lone position replaces its aggregate and is marked single.
        Assert.Equal(new IPOBase[] { gold, lone }, screen.OpenItems);
        Assert.False(gold.Expanded);
        Assert.True(lone.IsSinglePosition);
    }

    [Fact]
    public async Task Individual_view_lists_every_position_by_market_then_opening_time()
    {
        var container = StartOnline();
        var screen = PositionsScreen(false);
        var (gold1, gold2, oil) = (Position("Gold", 2), Position("Gold", 1), Position("Oil", 1));

        await container.Resolve<IReplacePositionsWithNewSourceAction>().AttachDataContext(screen)
            .ExecuteGuarded(new[] { Aggregate("Oil", oil), Aggregate("Gold", gold1, gold2) });

        // Rows are sorted by market and then by opening time: Gold day 1, Gold day 2, then Oil.
        Assert.Equal(new IPOBase[] { gold2, gold1, oil }, screen.OpenItems);
        // A position from a market with several positions is no longer marked single in this view.
        Assert.False(gold1.IsSinglePosition);
    }

    [Fact]
    public async Task Without_internet_the_positions_list_is_left_as_it_was_and_its_rows_stop_listening()
    {
        // No network access at all.
        var container = StartOnline(NetworkAccess.None);
        var shown = Position("Gold", 1);
        var screen = PositionsScreen(true, shown);

        await container.Resolve<IReplacePositionsWithNewSourceAction>().AttachDataContext(screen)
            .ExecuteGuarded(new[] { Aggregate("Oil", Position("Oil", 1)) });

        Assert.Equal(new IPOBase[] { shown }, screen.OpenItems);
        // The new source is ignored, and the row already shown is told to unsubscribe.
        Assert.Contains("Unsubscribe", Fake.Get(shown).Calls);
    }

    [Fact]
    public async Task Switching_the_netted_view_remembers_the_choice_and_rebuilds_the_list_in_the_new_view()
    {
        var container = StartOnline();
        var storage = container.Resolve<IPortfolioStorage>();
        storage.NetViews = true;
        var screen = PositionsScreen(true);
        var (gold1, gold2) = (Position("Gold", 1), Position("Gold", 2));

        // Switching from the netted view rebuilds the list individually and asks the screen to
        // dismiss its snackbars.
        await container.Resolve<ISwitchNettedViewAction>().AttachDataContext(screen).ExecuteGuarded(new[] { Aggregate("Gold", gold1, gold2) });

        // The new view is applied to the screen and also saved in the portfolio storage.
        Assert.Equal((false, false), (screen.ItemsInNet, storage.NetViews));
        Assert.Equal(new IPOBase[] { gold1, gold2 }, screen.OpenItems);
        Assert.Contains("RequestDismissingSnackbars", Fake.Get(screen).Calls);
        storage.NetViews = true;
    }

    [Fact]
    public async Task Tapping_a_netted_row_expands_its_positions_under_it_and_tapping_again_collapses_them()
    {
        var container = StartOnline();
        var (gold1, gold2) = (Position("Gold", 1), Position("Gold", 2));
        var gold = Aggregate("Gold", gold1, gold2);
        var oil = Position("Oil", 1);
        var screen = PositionsScreen(true, gold, oil);
        var action = container.Resolve<IPositionNetSelectedAction>().AttachDataContext(screen);

        // The first tap inserts the aggregate's positions and its collapsing row directly after
        // it, before the next row.
        await action.ExecuteGuarded(gold);
        Assert.Equal(new IPOBase[] { gold, gold1, gold2, gold.CollapsingItem, oil }, screen.OpenItems);
        Assert.True(gold.Expanded);

        // A second tap removes the inserted rows again.
        await action.ExecuteGuarded(gold);
        Assert.Equal(new IPOBase[] { gold, oil }, screen.OpenItems);
        Assert.False(gold.Expanded);
    }

    /// <summary>
    /// A fake tab with its own subscriptions interaction, which the manager exposes while that tab
    /// is current.
    /// </summary>
    private static T Tab<T>() where T : class, IPortfolioItemViewModelBase =>
        Fake.Of<T>(("RefreshCollectionSubscriptionsInteraction", new CiInteraction()));

    [Fact]
    public void Portfolio_opened_on_closed_orders_starts_on_that_tab_and_a_later_request_for_positions_switches_tabs()
    {
        var tabs = AppTests.StartApp().Container.Resolve<IPortfolioTabsManager>();
        var (positions, orders) = (Tab<IPositionsViewModel>(), Tab<IOrdersViewModel>());
        tabs.SetItems(positions, orders);

        // Prepare only records the request; no tab is current until PerformStart.
        tabs.Prepare(PortfolioPrepareParams.ClosedOrders);
        Assert.Null(tabs.CurrentItem);
        tabs.PerformStart();
        Assert.Same(orders, tabs.CurrentItem);
        Assert.Equal(PortfolioItemStatus.Closed, orders.ItemsStatus);
        Assert.Same(orders.RefreshCollectionSubscriptionsInteraction, tabs.SubscriptionsInteraction);

        // After start, a new request switches at once. The orders tab is paused, and the positions
        // tab is started and resumed.
        tabs.Prepare(PortfolioPrepareParams.OpenPositions);
        Assert.Same(positions, tabs.CurrentItem);
        Assert.Equal(new[] { "ViewPause" }, Fake.Get(orders).Calls.Where(c => c == "ViewPause"));
        Assert.Equal(new[] { "ViewStart", "ViewResume" }, Fake.Get(positions).Calls);
    }

    [Fact]
    public void Portfolio_started_without_a_request_shows_open_positions_and_closing_it_tears_down_both_tabs()
    {
        var tabs = AppTests.StartApp().Container.Resolve<IPortfolioTabsManager>();
        var (positions, orders) = (Tab<IPositionsViewModel>(), Tab<IOrdersViewModel>());
        // Set to Closed first, to show that starting without a request resets it to Open.
        positions.ItemsStatus = PortfolioItemStatus.Closed;
        tabs.SetItems(positions, orders);

        tabs.PerformStart();
        Assert.Same(positions, tabs.CurrentItem);
        Assert.Equal(PortfolioItemStatus.Open, positions.ItemsStatus);

        ((IDisposable)tabs).Dispose();
        Assert.Equal(new[] { "ViewPause", "ViewDestroy" }, Fake.Get(orders).Calls);
        Assert.Contains("ViewDestroy", Fake.Get(positions).Calls);
    }

    [Fact]
    public async Task An_api_failure_leaves_order_details_empty_and_positions_to_the_trading_accounts_whose_requests_succeed()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        // The lambda captures this variable, so later changing it changes which requests fail.
        var failing = "\"TradingAccountId\":401";
        // Fails the GET for order 9, and any active-orders POST whose body names trading account
        // 401.
        app.Container.Resolve<IRestClientFactory>().AddRequestModifier(new BackendStartTests.Failing(r =>
            r.StartsWith("GET /tradingapi/v2/order/9 ") || (r.StartsWith("POST /tradingapi/order/activeorders ") && r.Contains(failing))));
        var positions = app.Container.Resolve<IFetchingPositionsStrategyContext>();

        // A failed order details call yields null rather than an exception.
        Assert.Null(await app.Container.Resolve<IOrdersRepository>().GetOrder(9));
        // Positions come back keyed by trading account; only 402's request succeeded.
        Assert.Equal(new[] { 402 }, (await positions.GetPositions(null)).Keys);
        failing = "";
        // Once the active-orders requests of all trading accounts fail, GetPositions throws
        // ApiException instead of returning an empty result.
        await Assert.ThrowsAsync<ApiException>(() => positions.GetPositions(null));
    }

    // A DMA client's DMA trading account is named by the account type text "DMA"; its orders go to and come from the DMA endpoint.
    [Fact]
    public async Task A_dma_trade_reads_the_normal_status_reason_when_filled_and_none_when_refused_and_the_dma_history_reaches_back_30_days()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        // The DMA trading account 409 and the DMA-client flag are added to the backend's seed
        // before sign-in, so the session loads them.
        var seed = backend.Store.FindUser("cfd").Account;
        seed.TradingAccounts.Add(new TradingAccountDTO { ClientAccountId = 100, TradingAccountId = 409, TradingAccountType = "DMA" });
        seed.AccountOperators[0].IsDmaClient = true;
        await BackendStartTests.SignIn(app, "cfd");
        // Records the request lines the app sends from here on.
        var sent = BackendStartTests.Sent.By(app);
        var trades = app.Container.Resolve<IDMATradeRepository>();
        // A fake buy request on market 406 with the given quantity.
        ITradeRequest Trade(decimal quantity) => Fake.Of<ITradeRequest>(("Market", Fake.Of<IMarket>(("Id", new MarketId(406)))),
            ("Direction", Domain.Enums.Direction.Buy), ("Quantity", quantity));

        var filled = await trades.PlaceTrade(Trade(1));
        // A zero quantity gets the trade refused, with status reason 0.
        var refused = await trades.PlaceTrade(Trade(0));
        // Asked only for account 401, yet the result also has a 409 entry holding the DMA order
        // placed above.
        var history = await app.Container.Resolve<IFetchingOrderHistoryStrategyContext>().GetHistoricalOrders(new[] { 401 });
        // Asked for 90 days back.
        await app.Container.Resolve<IDMAOrdersRepository>().GetHistoricalOrders(409, DateTime.Today.AddDays(-90));

        Assert.Equal((true, (int)OrderStatusReasonCode.Normal), (filled.IsAccepted, filled.StatusReason));
        Assert.Equal((false, 0), (refused.IsAccepted, refused.StatusReason));
        Assert.Contains(history[409], o => o.IsDMAOrder && o.Market.Id == 406 && o.OrderDirection == Domain.Enums.Direction.Buy);
        // The expected from value is local midnight 30 days ago as Unix seconds.
        var from = new DateTimeOffset(DateTime.Today.AddDays(-30)).ToUnixTimeSeconds();
        // Both history fetches sent the DMA request with that 30-day start, including the one
        // asked for 90 days.
        Assert.Equal(2, sent.Requests.Count(r => r.StartsWith($"GET /dma/gethistoricalorders?tradingAccountId=409&from={from} ")));
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task A_closed_crypto_position_of_the_trade_history_shows_its_market_with_the_crypto_tag_and_its_realised_pnl()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        var account = backend.Store.FindAccount(100);
        // Buying 2 on market 408 and then selling 2 closes the position. The sell's result carries
        // the backend's realised P&L.
        Trade(backend, account, 408, 401, 2);
        var close = backend.Store.Trade(account, new NewTradeOrderRequestDTO { MarketId = 408, Direction = Direction.Sell, Quantity = 2, TradingAccountId = 401 });

        var history = await app.Container.Resolve<IFetchingTradeHistoryDefaultUserStrategy>().GetTradeHistory(new[] { 401 }, 10);
        // The history rows of account 401 are mapped, and the row for the closing order is picked.
        var closed = app.Container.Resolve<IMapper>().Map<IList<IClosedPositionPO>>(history[401]).Single(p => p.OrderId == close.OrderId);

        // The market name is styled as three pieces: the name, a space, and the crypto tag text.
        Assert.Equal(new[] { "Bitcoin/USD", " ", "ZeroHash_Tag" }, closed.FormattedTextMarketName.StyledTexts.Select(t => t.Content));
        // The realised P&L matches the backend's first action on the close and is shown in the
        // account's GBP.
        Assert.Equal((close.Actions[0].ProfitAndLoss, "GBP"), (closed.RealisedProfitAndLoss.Value, closed.RealisedProfitAndLoss.Currency.ISO));
    }

    /// <summary>
    /// Builds a market buy position, one-way method, with a whole-number quantity, the open price
    /// at 2 decimals used for both price arguments, and createdDay as its day of a fixed month.
    /// </summary>
    internal static IPosition OpenPosition(App app, IMarket market, long orderId, decimal quantity, decimal openPrice, int createdDay)
    {
        var decimals = app.Container.Resolve<IFormattedDecimalFactory>();
        return app.Container.Resolve<IPositionFactory>().Create(market, OrderV2Type.Market, orderId, decimals.Create(quantity, 0),
            decimals.CreatePrice(openPrice, 2, null), decimals.CreatePrice(openPrice, 2, null), Domain.Enums.Direction.Buy, Domain.Enums.Direction.Buy,
            new DateTime(2024, 1, createdDay), null, null, false, Domain.Enums.PositionMethod.OneWay);
    }

    // The netted position's open price. Held, oldest first: A 10 @ 100, B 2 @ 112, C 10 @ 120 (listed C, A, B).
    // NFA (FIFO) accounts: the oldest position of exactly that size, else the oldest positions' average up to that size.
    [Theory]
    [InlineData(true, 10.0, 100.0)]
    [InlineData(true, 12.0, 102.0)]
    [InlineData(true, 15.0, 105.6)]
    [InlineData(false, 12.0, 120.0)]
    public void Netted_position_open_price_follows_the_accounts_rule(bool nfa, double quantity, double expected)
    {
        // NFA at 12: no position is exactly 12, so A 10 at 100 and B 2 at 112 are averaged: (1000
        // + 224) / 12 = 102. At 15 it is A, B and 3 of C at 120: (1000 + 224 + 360) / 15 = 105.6.
        // The non-NFA expectation of 120 is C's price.
        var app = AppTests.StartApp();
        var market = new Market { PriceDecimalPlaces = 2 };
        var positions = new[] { OpenPosition(app, market, 3, 10, 120, 3), OpenPosition(app, market, 1, 10, 100, 1), OpenPosition(app, market, 2, 2, 112, 2) };

        var price = app.Container.Resolve<INettedPositionPriceCalculator>().Calculate(market, (decimal)quantity, positions, nfa);

        Assert.Equal((decimal)expected, price.Value);
        // The formatted value uses two decimals, matching the market's PriceDecimalPlaces.
        Assert.Equal(((decimal)expected).ToString("N2"), price.FormattedValue);
        // With no quantity, the calculator returns FormattedDecimal.Empty itself.
        Assert.Same(FormattedDecimal.Empty, app.Container.Resolve<INettedPositionPriceCalculator>().Calculate(market, null, positions, nfa));
    }

    [Theory]
    [InlineData(130.0, 60.0)]
    [InlineData(0.0, null)] // no price yet: no P&L
    public async Task Crypto_position_pnl_is_the_price_move_times_the_quantity_in_the_markets_currency(double price, double? expected)
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "crypto");
        // 3 bought at 110 in the market currency with id 11. At price 130: (130 - 110) × 3 = 60.
        var position = OpenPosition(app, new Market { PriceDecimalPlaces = 2, MarketCurrencyId = 11 }, 1, 3, 110, 1);

        var pnl = app.Container.Resolve<ICryptoPositionPnLCalculator>().Calculate(position, (decimal)price);

        // A price of 0 gives Money.Empty rather than a computed loss.
        if (expected == null) Assert.Same(Money.Empty, pnl);
        else Assert.Equal(((decimal)expected, "JPY"), (pnl.Value, pnl.Currency.ISO));
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }
}
