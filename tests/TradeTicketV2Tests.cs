/*
 * Drives the trade ticket screens end to end against the in-process backend: each test signs a
 * user in through SignedIn, opens a ticket through the navigate action, edits its selected tab and
 * then reads the outcome from the backend's store under its lock. The Views presenter is the
 * tests' only link to the screens: each view model it is asked to show is queued in order, and
 * Next takes them one at a time, so a test must take screens in the order the app shows them.
 * Commands that open a confirmation are started without being awaited, because their task only
 * finishes once that confirmation has been submitted, has failed or its quote has expired.
 */
using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.PresentationObjects.MarketStatus;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Enums;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using SOLRIRO.TradeTicketV2.Application.ViewModels;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using FenvaRex.Domain.Models.Subscriptions.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using MvvmCross.Commands;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using Xunit;

namespace FenvaRex.Tests;

/// <summary>
/// Each test builds its own app and presenter, and those that start a backend dispose of it with
/// await using when they end.
/// </summary>
public class TradeTicketV2Tests
{
    // The phone's views: each screen shown appears (its events attach) and is remembered; its theme gives each colour key a colour of its own.
    internal sealed class Views : IMvxViewPresenter, IThemeRepository
    {
        /// <summary>
        /// Always Light, so theme-dependent colours come out the same in every run.
        /// </summary>
        public FenvaRex.Mobile.Core.Enums.Theme.Theme CurrentTheme => FenvaRex.Mobile.Core.Enums.Theme.Theme.Light;
        /// <summary>
        /// Folds the key's characters as a base-31 hash and ORs in 0xFF000000, so the alpha byte is
        /// always full. For the key "a" that gives 0*31+97 = 97, which becomes 0xFF000061. The
        /// unchecked cast is needed because 0xFF000000 does not fit an int as a constant.
        /// </summary>
        public System.Drawing.Color this[string colorKey] => System.Drawing.Color.FromArgb(colorKey.Aggregate(0, (argb, c) => argb * 31 + c) | unchecked((int)0xFF000000));

        /// <summary>
        /// A thread-safe queue, so screens can be shown from other threads while a test is waiting
        /// in Next.
        /// </summary>
        public System.Collections.Concurrent.BlockingCollection<IMvxViewModel> Shown { get; } = new();
        public Task<bool> Show(MvxViewModelRequest request)
        {
            // The cast assumes the app navigates with instance requests; any other request type
            // throws here.
            var viewModel = ((MvxViewModelInstanceRequest)request).ViewModelInstance;
            // The lifecycle calls run before the view model is queued, so a test that takes it
            // finds its appearing logic already started.
            viewModel.ViewAppearing();
            viewModel.ViewAppeared();
            Shown.Add(viewModel);
            return Task.FromResult(true);
        }
        /// <summary>
        /// Hints are accepted and ignored.
        /// </summary>
        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);
        public Task<bool> Close(IMvxViewModel viewModel)
        {
            // Closing runs only ViewDestroy and raises no disappearing event, so a test that needs
            // one calls ViewDisappearing itself.
            viewModel.ViewDestroy();
            return Task.FromResult(true);
        }

        public T Next<T>()
        {
            // Waits up to ten seconds for the next screen and fails with the expected type's name
            // if none comes. A screen of another type fails the IsType check and has already been
            // taken off the queue.
            Assert.True(Shown.TryTake(out var shown, TimeSpan.FromSeconds(10)), $"no {typeof(T).Name} shown");
            return Assert.IsType<T>(shown);
        }
    }

    /// <summary>The app with the phone's views and services (analytics, theme, device facts, dialogs, back navigation), signed in to the backend as the user.</summary>
    internal static async Task<(App App, Views Views, FenvaRex.Backend.Backend Backend)> SignedIn(string user)
    {
        // StartApp gets these views as its presenter. The fakes are registered before the backend
        // starts and before sign-in runs.
        var views = new Views();
        var app = AppTests.StartApp(views);
        app.Container.RegisterInstance(AppTests.Fake.Of<IAnalyticsTracker>());
        // The theme is the presenter object itself, so colour lookups go through its indexer.
        app.Container.RegisterInstance<IThemeRepository>(views);
        app.Container.RegisterInstance(AppTests.Fake.Of<IPlatformDeviceInfo>());
        app.Container.RegisterInstance(AppTests.Fake.Of<IDialogPresenter>());
        app.Container.RegisterInstance(AppTests.Fake.Of<IBackNavigationService>());
        app.Container.RegisterInstance(AppTests.Fake.Of<INavigationInformationService>());
        // The backend is handed back to the caller, which owns its disposal.
        var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, user);
        return (app, views, backend);
    }

    // The app's strings, with the crypto full disclosure as the HTML its resources give: text size, text colour and background colour to fill in.
    private sealed class Strings(ILocalizationProvider app) : ILocalizationProvider
    {
        /// <summary>
        /// Only the FullDisclosure key is replaced, with a format string whose {0}, {1} and {2}
        /// take the text size, text colour and background colour. Every other key goes to the
        /// wrapped provider.
        /// </summary>
        public string this[string key] => key == "FullDisclosure" ? "<body style=\"font-size:{0}px;color:{1};background-color:{2}\">Full disclosure</body>" : app[key];
        /// <summary>
        /// GetText is passed straight through, so only indexer lookups see the replaced disclosure.
        /// </summary>
        public string GetText(string key, params object[] args) => app.GetText(key, args);
    }

    internal static async Task<CashEquityTradeTicketViewModel> OpenCashEquityTicket(App app, Views views, int marketId)
    {
        // Opens a buy ticket with no preset quantity. Awaiting the action covers only the
        // navigation; the ticket itself is taken from the presenter.
        await app.Container.Resolve<INavigateToTradeTicketAction>().ExecuteGuarded(new NavigateToTradeTicketParams(new MarketId(marketId), Direction.Buy, null));
        var ticket = views.Next<CashEquityTradeTicketViewModel>();
        // Tests set values only after this wait, so their edits are not made on a ticket that is
        // still loading.
        await AppTests.Until(() => ticket.EditEnabled);
        return ticket;
    }

    // Places the order of the ticket's selected tab through its confirmation screen.
    private static async Task Place(Views views, CashEquityTradeTicketViewModel ticket)
    {
        // The command is started but not awaited, because its task completes only after the
        // confirmation screen below is submitted.
        await AppTests.Until(() => ticket.PlaceTradeCommand.CanExecute(null));
        var placing = ticket.PlaceTradeCommand.ExecuteAsync();
        var confirmation = views.Next<TradeOrderV2ConfirmationViewModel>();
        await AppTests.Until(() => confirmation.SubmitCommand.CanExecute(null));
        confirmation.SubmitCommand.Execute(null);
        // The ten-second timeout makes a hang fail the test instead of blocking it.
        await placing.WaitAsync(TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task Cash_equity_ticket_costs_and_buys_at_market_places_stop_and_limit_orders_with_a_quote_tab_on_a_London_share()
    {
        // The equity user's account is number 200 in the backend's store.
        var (app, views, backend) = await SignedIn("equity");
        await using var _ = backend;
        var account = backend.Store.FindAccount(200);

        var apple = await OpenCashEquityTicket(app, views, 407);
        // Market 407 offers exactly these three tabs in this order, with no quote tab.
        Assert.Equal(new[] { TransactionTypeV2.Market, TransactionTypeV2.Stop, TransactionTypeV2.Limit },
            apple.TradeTicketOrderTypesPO.CollectionItems.Select(t => t.TransactionType));
        // A US share for a GBP account: the simulation values the FX conversion.
        apple.TradeTicketOrderTypesPO.SelectedCollectionItem.Quantity = 2;
        // Looks for any digit from 1 to 9, so an empty, null or all-zero text such as "0.00" keeps
        // the wait going.
        await AppTests.Until(() => apple.TradeTicketOrderTypesPO.SelectedCollectionItem.OrderSummaryPO.FxConversion?.Any(c => c is >= '1' and <= '9') == true);
        // The first ticket is cancelled before the next one is opened.
        await apple.CancelCommand.ExecuteAsync();
        var ticket = await OpenCashEquityTicket(app, views, 406);
        // Market 406 adds the RequestForQuote tab as its last one.
        Assert.Equal(TransactionTypeV2.RequestForQuote, ticket.TradeTicketOrderTypesPO.CollectionItems.Last().TransactionType);

        // At market: the simulation costs the order, the trade opens a position.
        var atMarket = ticket.TradeTicketOrderTypesPO.SelectedCollectionItem;
        atMarket.Quantity = 10;
        await AppTests.Until(() => atMarket.OrderSummaryPO.ValueOfShares?.Any(c => c is >= '1' and <= '9') == true);
        await Place(views, ticket);
        // The position is read inside the store's Locked call, like every other store read in this
        // file.
        Assert.Equal(10m, backend.Store.Locked(() => account.Positions.Single(p => p.MarketId == 406).Quantity));

        // Stop and limit: each waits as an order of its type at its price.
        foreach (var (tab, price) in new[] { (1, 80m), (2, 60m) })
        {
            // Each order starts on a fresh ticket for market 406.
            await ticket.CancelCommand.ExecuteAsync();
            ticket = await OpenCashEquityTicket(app, views, 406);
            // Tab 1 is the stop tab and tab 2 is the limit tab, matching the tab order asserted
            // above.
            ticket.TradeTicketOrderTypesPO.SelectedCollectionItem = ticket.TradeTicketOrderTypesPO.CollectionItems[tab];
            var order = (ITradeTicketCashEquityStopLimitOrderPOBase)ticket.TradeTicketOrderTypesPO.SelectedCollectionItem;
            (order.Quantity, order.Price) = (0, price);
            Assert.False(string.IsNullOrEmpty(order.QuantityError));
            order.Quantity = 5; // a corrected quantity is validated again
            Assert.True(string.IsNullOrEmpty(order.QuantityError));
            await Place(views, ticket);
        }
        // Both orders keep their price in TriggerPrice, and the array must match the order in
        // which they were placed: the stop at 80 first, then the limit at 60.
        Assert.Equal(new[] { (80m, SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderType.Stop), (60m, SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderType.Limit) },
            backend.Store.Locked(() => account.Orders.Where(o => o.MarketId == 406 && o.Status == SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderStatus.Accepted).Select(o => (o.TriggerPrice, o.Type)).ToArray()));
    }

    [Fact]
    public async Task A_stop_order_the_server_fails_leaves_the_ticket_to_try_again()
    {
        var (app, views, backend) = await SignedIn("equity");
        await using var _ = backend;
        var ticket = await OpenCashEquityTicket(app, views, 406);
        // Tab 1 is the stop tab.
        ticket.TradeTicketOrderTypesPO.SelectedCollectionItem = ticket.TradeTicketOrderTypesPO.CollectionItems[1];
        var stop = (ITradeTicketCashEquityStopLimitOrderPOBase)ticket.TradeTicketOrderTypesPO.SelectedCollectionItem;
        (stop.Quantity, stop.Price) = (5, 80m);
        await AppTests.Until(() => ticket.PlaceTradeCommand.CanExecute(null));
        // These are the same steps as Place, split apart so the failing request can be set up
        // between the confirmation becoming ready and its submission.
        var placing = ticket.PlaceTradeCommand.ExecuteAsync();
        var confirmation = views.Next<TradeOrderV2ConfirmationViewModel>();
        await AppTests.Until(() => confirmation.SubmitCommand.CanExecute(null));

        // The modifier is added only after the confirmation is ready, so earlier requests go
        // through untouched. The trailing space in the prefix stops paths that merely begin with
        // "order" from matching.
        app.Container.Resolve<IRestClientFactory>().AddRequestModifier(new BackendStartTests.Failing(r => r.StartsWith("POST /tradingapi/v2/order ")));
        confirmation.SubmitCommand.Execute(null);
        await placing.WaitAsync(TimeSpan.FromSeconds(10));
        // After the failed submission the ticket offers a retry.
        Assert.True(ticket.CanRetry);
    }

    [Fact]
    public async Task Cash_equity_ticket_trading_by_value_buys_the_shares_the_amount_pays_for()
    {
        var (app, views, backend) = await SignedIn("equity");
        await using var _ = backend;
        var ticket = await OpenCashEquityTicket(app, views, 406);
        var atMarket = (TradeTicketCashEquityMarketOrderPO)ticket.TradeTicketOrderTypesPO.SelectedCollectionItem;
        // Switches the market tab to trading by amount, so Quantity below is read as a value and
        // not as a share count.
        atMarket.CurrentSegment = MarketOrderQuantityType.NotionalValue;
        // 1100 less 5 % is 1045; at about 71.5 a share that buys 14.6, which is rounded down to 14
        // whole shares.
        atMarket.Quantity = 1100;

        // The amount less the 5 % notional buffer is costed as the whole shares it pays for at the offer (Vodafone at about 71.5 GBP: 14 shares).
        await AppTests.Until(() => atMarket.OrderSummaryPO.ValueOfShares?.Any(c => c is >= '1' and <= '9') == true);
        await Place(views, ticket);
        var account = backend.Store.FindAccount(200);
        var position = backend.Store.Locked(() => account.Positions.Single(p => p.MarketId == 406));
        Assert.Equal(14m, position.Quantity);
    }

    [Fact]
    public async Task Cash_equity_buy_ticket_on_a_closed_market_does_not_show_it_as_close_only()
    {
        var (app, views, backend) = await SignedIn("equity");
        await using var _ = backend;
        // The market is made untradable on the web before the ticket opens, yet a buy ticket must
        // still not present its tabs as close-only.
        backend.Store.Locked(() => backend.Store.FindMarket(406).Info.TradeOnWeb = false);
        var ticket = await OpenCashEquityTicket(app, views, 406);
        // Checked on every tab, not only the selected one.
        Assert.All(ticket.TradeTicketOrderTypesPO.CollectionItems, t => Assert.IsNotType<CloseOnlyMarketStatusPO>(t.NonTradableMarketStatusPO));
    }

    [Fact]
    public async Task Crypto_ticket_values_its_quantity_and_buys_through_its_order_confirmation()
    {
        var (app, views, backend) = await SignedIn("crypto");
        await using var _ = backend;
        // The current provider is resolved and wrapped before it is replaced, so every key except
        // the disclosure keeps its value.
        app.Container.RegisterInstance<ILocalizationProvider>(new Strings(app.Container.Resolve<ILocalizationProvider>()));

        // Opened with its quantity (as a quick trade opens it), it is validated before the account's funds are known.
        await app.Container.Resolve<INavigateToTradeTicketAction>().ExecuteGuarded(new NavigateToTradeTicketParams(new MarketId(408), Direction.Buy, 0.05m));
        // Market 408 opens a crypto ticket rather than the cash equity one.
        var ticket = views.Next<CryptoTradeTicketViewModel>();
        await AppTests.Until(() => ticket.EditEnabled);
        // The order summary values the quantity at the price (about 2,150 USD).
        await AppTests.Until(() => ticket.CurrentSegment.OrderSummaryPO.EstimatedValue?.Any(c => c is >= '1' and <= '9') == true);

        // Written out here rather than through Place, because after submission the crypto order
        // confirmation is also shown and must be taken from the presenter too.
        await AppTests.Until(() => ticket.PlaceTradeCommand.CanExecute(null));
        var placing = ticket.PlaceTradeCommand.ExecuteAsync();
        var confirmation = views.Next<TradeOrderV2ConfirmationViewModel>();
        await AppTests.Until(() => confirmation.SubmitCommand.CanExecute(null));
        confirmation.SubmitCommand.Execute(null);
        // Taken from the queue right after the submitted confirmation.
        var summary = views.Next<CryptoOrderConfirmationViewModel>();
        await placing.WaitAsync(TimeSpan.FromSeconds(10));
        // The crypto user's account is number 300.
        var account = backend.Store.FindAccount(300);
        var position = backend.Store.Locked(() => account.Positions.Single(p => p.MarketId == 408));
        Assert.Equal(0.05m, position.Quantity);
        // The order's confirmation values what was bought at its price.
        static string Digits(string text) => new(text.Where(char.IsDigit).ToArray());
        // Rounds the position's value to two places and compares the digit strings. At a price of
        // 43,000, for example, 0.05 × 43,000 = 2150.00, which becomes "215000".
        Assert.Equal(Digits(Math.Round(0.05m * position.Price, 2).ToString("0.00")), Digits(summary.OrderSummaryPO.EstimatedValue));

        // Its full disclosure shows its text in a colour other than its background's.
        summary.ShowDisclosureCommand.Execute(null);
        // The disclosure text comes from the FullDisclosure string registered above, with its
        // placeholders filled in.
        var disclosure = views.Next<ZeroHashDisclosureViewModel>();
        // Each colour must be six lowercase hex digits; group 1 is the text colour and group 2 is
        // the background colour.
        var colors = System.Text.RegularExpressions.Regex.Match(disclosure.DisclosureText, "color:(#[0-9a-f]{6});background-color:(#[0-9a-f]{6})");
        // On failure, the whole disclosure text is reported.
        Assert.True(colors.Success, disclosure.DisclosureText);
        Assert.NotEqual(colors.Groups[2].Value, colors.Groups[1].Value);
    }

    [Fact]
    public async Task A_crypto_order_the_server_fails_shows_its_error_to_try_again()
    {
        var (app, views, backend) = await SignedIn("crypto");
        await using var _ = backend;
        // Unlike the ticket above, there is no EditEnabled wait and no Strings wrapper, because
        // only placing the order matters here.
        await app.Container.Resolve<INavigateToTradeTicketAction>().ExecuteGuarded(new NavigateToTradeTicketParams(new MarketId(408), Direction.Buy, 0.05m));
        var ticket = views.Next<CryptoTradeTicketViewModel>();
        await AppTests.Until(() => ticket.PlaceTradeCommand.CanExecute(null));
        var placing = ticket.PlaceTradeCommand.ExecuteAsync();
        var confirmation = views.Next<TradeOrderV2ConfirmationViewModel>();
        await AppTests.Until(() => confirmation.SubmitCommand.CanExecute(null));
        // A concurrent queue, because property change events may be raised off the test's thread.
        var shown = new System.Collections.Concurrent.ConcurrentQueue<string>();
        // Subscribed before the failure is set up, so every notification from the failed
        // submission is recorded.
        ticket.PropertyChanged += (_, e) => shown.Enqueue(e.PropertyName);

        app.Container.Resolve<IRestClientFactory>().AddRequestModifier(new BackendStartTests.Failing(r => r.StartsWith("POST /tradingapi/v2/order ")));
        confirmation.SubmitCommand.Execute(null);
        await placing.WaitAsync(TimeSpan.FromSeconds(10));
        // The view shows the error and the retry button in place of the main one.
        Assert.True(ticket.CanRetry);
        // Waits for change notifications on all three properties, so the view is told to redraw
        // the error, the retry button and the main button.
        await AppTests.Until(() => new[] { nameof(ticket.CurrentError), nameof(ticket.CanRetry), nameof(ticket.IsMainButtonVisible) }.All(shown.Contains));
    }

    [Fact]
    public async Task Typed_quantities_are_costed_within_about_a_second_while_prices_stream_and_a_covered_ticket_stops_simulating()
    {
        var (app, views, backend) = await SignedIn("equity");
        await using var _ = backend;
        // Two tickets on different markets are open together: 407 first, then 406.
        var tickets = new[] { await OpenCashEquityTicket(app, views, 407), await OpenCashEquityTicket(app, views, 406) };
        var tabs = tickets.Select(t => t.TradeTicketOrderTypesPO.SelectedCollectionItem).ToArray();
        (tabs[0].Quantity, tabs[1].Quantity) = (3, 7);

        // Prices tick every 250 ms: they do not put the simulations off.
        var costing = System.Diagnostics.Stopwatch.StartNew();
        // Loops until both tabs show a value with a nonzero digit or four seconds pass, moving
        // prices every 250 ms so the simulations compete with price updates.
        while (!tabs.All(t => t.OrderSummaryPO.ValueOfShares?.Any(c => c is >= '1' and <= '9') == true) && costing.Elapsed.TotalSeconds < 4)
        {
            backend.Store.MovePrices();
            await Task.Delay(250);
        }
        // The four-second cap only lets the loop end so this can be checked; passing needs both
        // tabs costed within 2.5 seconds.
        Assert.InRange(costing.Elapsed.TotalSeconds, 0, 2.5);

        // Covered (its view disappearing), the first ticket asks for no simulation; shown again, it does.
        var covered = (SOLRIRO.TradeTicketV2.Application.PresentationObjects.Base.TradeTicketCashEquityOrderTypePOBase)tabs[0];
        // Only the disappearing event is raised, so the ticket stays open but counts as covered.
        tickets[0].ViewDisappearing();
        // The pause lets any simulation already in flight finish before its id is recorded.
        await Task.Delay(1500);
        var simulated = covered.SimulationTransactionId;
        // Eight price moves over about two seconds, since the loop's increment part awaits 250 ms
        // after each one.
        for (var i = 0; i < 8; i++, await Task.Delay(250))
            backend.Store.MovePrices();
        // An unchanged id means no new simulation was asked for while the ticket was covered.
        Assert.Equal(simulated, covered.SimulationTransactionId);
        // ViewAppeared alone brings the ticket back.
        tickets[0].ViewAppeared();
        await AppTests.Until(() => covered.SimulationTransactionId != simulated);

        // Simulations streamed together (two tickets asking at one price) each reach a ticket's subscription: none overwrites another.
        var received = new System.Collections.Concurrent.ConcurrentQueue<Guid?>();
        // A fresh subscription records the TransactionId of each value it receives.
        app.Container.Resolve<IOrdersSimulatedV2SubscriptionFactory>().Create().ValueChanged += (_, change) => received.Enqueue(change.TransactionId);
        var account = backend.Store.FindAccount(200);
        // Posts a simulation straight to the store, bypassing the app. The RequestId it returns is
        // what is looked for in received, so the stream's TransactionId must carry that value.
        Guid Simulate() => backend.Store.PlaceOrderV2(account, new OrderV2RequestDTO { TransactionId = Guid.NewGuid(), Simulation = true,
            Orders = [new OrderV2RequestItemDTO { MarketId = 407, Quantity = 1 }] }).RequestId.Value;
        // Repeats every 100 ms, up to 50 times, until the subscription has received anything, so
        // the stream is known to be live before the real check.
        for (var i = 0; i < 50 && received.IsEmpty; i++, await Task.Delay(100))
            Simulate();
        // Two simulations are sent back to back, with no delay between them.
        var together = new[] { Simulate(), Simulate() };
        // Both ids must arrive; if one value overwrote the other, only one would.
        await AppTests.Until(() => together.All(id => received.Contains(id)));
    }

    [Fact]
    public async Task Crypto_order_summary_values_a_quantity_at_the_buy_price_and_a_cash_value_as_its_quantity_plus_the_fee()
    {
        // No presenter or fakes are set up, because this test calls the action directly and shows
        // no screens.
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "crypto");
        // The action takes the market object, so it is fetched from the repository first.
        var market = await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(408));
        var action = app.Container.Resolve<ICalculateCryptoOrderSummaryAction>();

        // Buying 2 by quantity values the order at 2 × the offer price.
        var byQuantity = await action.ExecuteGuarded(new CalculateCryptoOrderSummaryV2ActionParameter(market, Direction.Buy, 2, MarketOrderQuantityType.Quantity));
        // 1000 is given as a notional value, not a quantity.
        var byValue = await action.ExecuteGuarded(new CalculateCryptoOrderSummaryV2ActionParameter(market, Direction.Buy, 1000, MarketOrderQuantityType.NotionalValue));

        // The fee is the server's crypto trade fee (1 in the backend's data), added once to the value.
        Assert.Equal((2 * market.OfferPrice, 1m, 2 * market.OfferPrice + 1), (byQuantity.EstimatedValue.Value, byQuantity.Fees.Value, byQuantity.TotalValue.Value));
        // By value, the quantity is 1000 divided by the offer price, and the total is the amount
        // plus the fee: 1000 + 1 = 1001.
        Assert.Equal(1000 / market.OfferPrice.Value, byValue.EstimatedQuantity);
        Assert.Equal(1001, byValue.TotalValue.Value);
    }
    // The London share's quote tab asks for a quote for 10 shares from the ticket.
    private static async Task<(CashEquityTradeTicketViewModel Ticket, RfqOrderV2ConfirmationViewModel Screen, Task Placing)> RequestQuote(App app, Views views)
    {
        // Uses market 406, whose last tab is the quote tab.
        var ticket = await OpenCashEquityTicket(app, views, 406);
        var quoteTab = ticket.TradeTicketOrderTypesPO.CollectionItems.Last();
        ticket.TradeTicketOrderTypesPO.SelectedCollectionItem = quoteTab;
        quoteTab.Quantity = 10;
        await AppTests.Until(() => ticket.PlaceTradeCommand.CanExecute(null));
        // Started but not awaited; the caller receives the task and decides how long to wait for
        // it.
        var placing = ticket.PlaceTradeCommand.ExecuteAsync();
        // Hands back the quote confirmation screen without submitting it.
        return (ticket, views.Next<RfqOrderV2ConfirmationViewModel>(), placing);
    }

    [Fact]
    public async Task A_quote_is_accepted_into_a_position_and_a_quote_left_to_expire_leaves_the_ticket_to_try_again()
    {
        var (app, views, backend) = await SignedIn("equity");
        await using var _ = backend;

        var (ticket, screen, placing) = await RequestQuote(app, views);
        // Waits for the quote to arrive before its expiry is checked.
        await AppTests.Until(() => !screen.IsWaitingForQuote);
        // The time left must lie between one second and the store's QuoteSeconds.
        Assert.InRange(screen.QuoteExpirationTime.TotalSeconds, 1, FenvaRex.Backend.Store.QuoteSeconds);
        // The quote is accepted before it expires.
        screen.SubmitCommand.Execute(null);
        await placing.WaitAsync(TimeSpan.FromSeconds(10));
        // Accepted: the ticket goes on to the open orders, with no error.
        Assert.False(ticket.CanRetry);
        var account = backend.Store.FindAccount(200);
        Assert.Equal(10m, backend.Store.Locked(() => account.Positions.Single(p => p.MarketId == 406).Quantity));

        await ticket.CancelCommand.ExecuteAsync();
        var (expiredTicket, _, expiring) = await RequestQuote(app, views);
        // Nothing is submitted this time, so the placing task is awaited for up to 20 seconds
        // while the quote runs out.
        await expiring.WaitAsync(TimeSpan.FromSeconds(20));
        Assert.True(expiredTicket.CanRetry);
    }

    [Fact]
    public async Task A_cash_equity_orders_details_show_its_own_tab_filled_from_it_which_updates_it_when_valid_until_it_fills()
    {
        var (app, views, backend) = await SignedIn("equity");
        await using var _ = backend;
        var account = backend.Store.FindAccount(200);
        // A limit order is put straight into the store: 5 shares at 60, with the limit price
        // carried in TriggerPrice.
        backend.Store.PlaceOrder(account, new NewStopLimitOrderRequestDTO { MarketId = 406, Direction = SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums.Direction.Buy, Quantity = 5, TradingAccountId = 501, TriggerPrice = 60m }, SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderType.Limit);
        // The orders list is resolved and initialised directly, with no screen shown for it.
        var orders = app.Container.Resolve<OrdersViewModel>();
        await orders.Initialize();
        // The store's only order must appear as one open row.
        await AppTests.Until(() => orders.OpenItems.Count == 1);
        var row = Assert.IsAssignableFrom<IOrderPO>(orders.OpenItems.Single());

        await AppTests.Until(() => row.EditOrderCommand.CanExecute(row)); // once the market's status has come
        // The command is cast to a generic async command that takes the row.
        await ((IMvxAsyncCommand<IPOBase>)row.EditOrderCommand).ExecuteAsync(row);

        // Market, stop, limit and (a London share) quote tabs: only the order's own limit tab is filled.
        var details = views.Next<OrderDetailsViewModel>();
        var tabs = details.OrderDetailsOrderTypesPO.CollectionItems;
        // There are four tabs, and only the third, the limit tab, is not an empty placeholder.
        Assert.Equal(new[] { true, true, false, true }, tabs.Select(t => t is EmptyTradeTicketOrderPO));
        var limit = Assert.IsAssignableFrom<ITradeTicketCashEquityLimitOrderPO>(details.OrderDetailsOrderTypesPO.SelectedCollectionItem);
        // The limit tab is filled from the stored order.
        Assert.Equal((5m, 60m), (limit.Quantity, limit.Price));

        limit.Price = 0; // refused on the tab: nothing is sent
        // With a zero price, the update command is disabled.
        Assert.False(details.UpdateOrderCommand.CanExecute(null));
        (limit.Price, limit.Quantity) = (65m, 7m);
        // Sends the edited price and quantity to the backend.
        await details.UpdateOrderCommand.ExecuteAsync();
        var order = backend.Store.Locked(() => account.Orders.Single());
        // The new price is now on the store's only order.
        Assert.Equal(65m, order.TriggerPrice);
        await AppTests.Until(() => orders.OpenItems.OfType<IOrderPO>().SingleOrDefault()?.Quantity?.Value == 7m); // the list shows the edited quantity

        // Moved above the offer, the buy limit fills: it leaves the list.
        backend.Store.UpdateOrder(account, new NewStopLimitOrderRequestDTO { OrderId = order.OrderId, Quantity = 7, TriggerPrice = 100m });
        // The list drops the row once the fill reaches it.
        await AppTests.Until(() => orders.OpenItems.Count == 0);
        // The fill opens a position for the edited quantity of 7.
        Assert.Equal(7m, backend.Store.Locked(() => account.Positions.Single().Quantity));
    }

    [Fact]
    public async Task Submitting_a_confirmed_v2_order_hands_back_the_servers_reply_and_none_when_the_request_fails()
    {
        // Only the action is needed, so the app starts with no backend.
        var submit = AppTests.StartApp().Container.Resolve<ITradeOrderV2ConfirmationSubmitAction>();
        var reply = AppTests.Fake.Of<IPlaceOrderV2Response>();

        // The delegate's reply is handed back as the very same object.
        Assert.Same(reply, await submit.ExecuteGuarded(() => Task.FromResult(reply)));
        // An HttpRequestException from the delegate becomes a null result instead of being thrown.
        Assert.Null(await submit.ExecuteGuarded(() => throw new HttpRequestException("offline")));
    }
}
