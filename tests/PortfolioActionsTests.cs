using System.Net;
using System.Reflection;
using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.Platforms;
using FenvaRex.Mobile.Core.Services.Config;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using Newtonsoft.Json.Linq;
using FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Enums;
using FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;
using FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using Refit;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Enums;
using SOLRIRO.Portfolio.Application.Storage;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using State = SOLRIRO.PriceAlerts.Contracts.Enums.State;
using Xunit;

namespace FenvaRex.Tests;

public class PortfolioActionsTests
{
    // The platform's dialogs: records what was shown and answers with the option of the given id (none: cancelled).
    internal class Dialogs(int? choose) : IDialogPresenter
    {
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

    // Stands in for a screen or an item the action is given: properties keep what is set, other calls are counted.
    public class Fake : DispatchProxy
    {
        public Dictionary<string, object> Values { get; } = new();
        public List<string> Calls { get; } = new();

        public static T Of<T>(params (string Name, object Value)[] values) where T : class
        {
            var proxy = Create<T, Fake>();
            foreach (var (name, value) in values) Get(proxy).Values[name] = value;
            return proxy;
        }

        public static Fake Get(object proxy) => (Fake)proxy;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name.StartsWith("set_")) { Values[method.Name[4..]] = args[0]; return null; }
            if (method.Name.StartsWith("get_") && Values.TryGetValue(method.Name[4..], out var value)) return value;
            if (!method.Name.StartsWith("get_")) Calls.Add(method.Name);
            if (method.ReturnType == typeof(Task)) return Task.CompletedTask;
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }

    private static (DryIoc.IContainer Container, Dialogs Dialogs) Start(int? choose = null)
    {
        var container = AppTests.StartApp().Container;
        var dialogs = new Dialogs(choose);
        container.RegisterInstance<IDialogPresenter>(dialogs);
        return (container, dialogs);
    }

    [Fact]
    public async Task Active_orders_more_menu_offers_the_view_switch_and_cancel_all_and_hands_back_the_choice()
    {
        var (container, dialogs) = Start(choose: 1);
        var loc = container.Resolve<ILocalizationProvider>();
        var dismissed = 0;

        var chosen = await container.Resolve<IActiveOrdersMoreMenuAction>()
            .ExecuteGuarded(new PortfolioItemMoreMenuParams(() => dismissed++, isAdvancedView: false, hasAnyItemsToClose: true));

        var sheet = Assert.Single(dialogs.Sheets);
        Assert.Equal(loc["PositionsMoreTitle"], sheet.Title);
        Assert.Equal(new[] { (0, loc["SwitchToAdvancedView"]), (1, loc["CancelAllOrders"].ToUpperFirstLetters()) },
            sheet.Options.Select(o => (o.Id, o.Title)));
        Assert.Equal((1, 1), (chosen.Id, dismissed));
    }

    [Fact]
    public async Task A_cancelled_more_menu_hands_back_no_choice()
    {
        var (container, dialogs) = Start(choose: null);

        var chosen = await container.Resolve<IActiveOrdersMoreMenuAction>().ExecuteGuarded(new PortfolioItemMoreMenuParams(() => { }, true, true));

        Assert.Single(dialogs.Sheets);
        Assert.Null(chosen);
    }

    [Theory]
    [InlineData(false, true, true, "SwitchToIndividualView,SwitchToAdvancedView,CloseAllPositions")]
    [InlineData(true, false, false, "SwitchToNettedView,SwitchToSimpleView")]
    public async Task Open_positions_more_menu_puts_the_netting_switch_first_and_close_all_only_when_there_is_something_to_close(
        bool advanced, bool hasItems, bool inNet, string keys)
    {
        var (container, dialogs) = Start(choose: 2);
        var loc = container.Resolve<ILocalizationProvider>();

        var chosen = await container.Resolve<IOpenPositionsMoreMenuAction>()
            .ExecuteGuarded(new OpenPositionsMoreMenuParams(() => { }, advanced, hasItems, inNet));

        var expected = keys.Split(',').Select((key, i) => (new[] { 2, 0, 1 }[i], key == "CloseAllPositions" ? loc[key].ToUpperFirstLetters() : loc[key]));
        Assert.Equal(expected, dialogs.Sheets.Single().Options.Select(o => (o.Id, o.Title)));
        Assert.Equal(2, chosen.Id);
    }

    [Theory]
    [InlineData(19, State.Create, false, false)]
    [InlineData(20, State.Create, false, true)]
    [InlineData(25, State.Edit, false, false)]
    [InlineData(25, State.Create, true, false)]
    public async Task Creating_a_price_alert_at_the_limit_of_twenty_tells_the_user_once_they_reached_it(int count, State state, bool beingCreated, bool told)
    {
        var (container, dialogs) = Start();
        var loc = container.Resolve<ILocalizationProvider>();
        var screen = Fake.Of<IPriceAlertDetailsViewModel>(("State", state), ("AlertIsBeingCreated", beingCreated));

        await container.Resolve<IValidatePriceAlertLimitReachedAction>().AttachDataContext(screen).ExecuteGuarded(count);

        Assert.Equal(told ? new[] { ("", loc.GetText("YouReachedMaxPriceAlertsAmountFormat", 20), loc["Ok"]) } : [],
            dialogs.Shown.Select(d => (d.Title ?? "", d.Message, d.FirstButtonText)));
    }

    private static IPositionPO Position(string market, int day, bool single = true) =>
        Fake.Of<IPositionPO>(("MarketName", market), ("CreatedAt", new DateTime(2026, 12, day)), ("IsSinglePosition", single));

    private static IPositionsAggregatePO Aggregate(string market, params IPositionPO[] positions) =>
        Fake.Of<IPositionsAggregatePO>(("MarketName", market), ("Positions", (IReadOnlyList<IPositionPO>)positions),
            ("CollapsingItem", Fake.Of<IPositionCollapsingItemPO>()));

    private static IPositionsViewModel PositionsScreen(bool inNet, params IPOBase[] items) =>
        Fake.Of<IPositionsViewModel>(("ItemsInNet", inNet), ("OpenItems", new CiConcurrentObservableCollection<IPOBase>(items)),
            ("RefreshCollectionSubscriptionsInteraction", new CiInteraction()), ("RefreshListInteraction", new CiInteraction<bool>()));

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
        var lone = Position("Oil", 3, single: false);
        var gold = Aggregate("Gold", Position("Gold", 2), Position("Gold", 1));

        await container.Resolve<IReplacePositionsWithNewSourceAction>().AttachDataContext(screen)
            .ExecuteGuarded(new[] { Aggregate("Oil", lone), gold });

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

        Assert.Equal(new IPOBase[] { gold2, gold1, oil }, screen.OpenItems);
        Assert.False(gold1.IsSinglePosition);
    }

    [Fact]
    public async Task Without_internet_the_positions_list_is_left_as_it_was_and_its_rows_stop_listening()
    {
        var container = StartOnline(NetworkAccess.None);
        var shown = Position("Gold", 1);
        var screen = PositionsScreen(true, shown);

        await container.Resolve<IReplacePositionsWithNewSourceAction>().AttachDataContext(screen)
            .ExecuteGuarded(new[] { Aggregate("Oil", Position("Oil", 1)) });

        Assert.Equal(new IPOBase[] { shown }, screen.OpenItems);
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

        await container.Resolve<ISwitchNettedViewAction>().AttachDataContext(screen).ExecuteGuarded(new[] { Aggregate("Gold", gold1, gold2) });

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

        await action.ExecuteGuarded(gold);
        Assert.Equal(new IPOBase[] { gold, gold1, gold2, gold.CollapsingItem, oil }, screen.OpenItems);
        Assert.True(gold.Expanded);

        await action.ExecuteGuarded(gold);
        Assert.Equal(new IPOBase[] { gold, oil }, screen.OpenItems);
        Assert.False(gold.Expanded);
    }

    private static T Tab<T>() where T : class, IPortfolioItemViewModelBase =>
        Fake.Of<T>(("RefreshCollectionSubscriptionsInteraction", new CiInteraction()));

    [Fact]
    public void Portfolio_opened_on_closed_orders_starts_on_that_tab_and_a_later_request_for_positions_switches_tabs()
    {
        var tabs = AppTests.StartApp().Container.Resolve<IPortfolioTabsManager>();
        var (positions, orders) = (Tab<IPositionsViewModel>(), Tab<IOrdersViewModel>());
        tabs.SetItems(positions, orders);

        tabs.Prepare(PortfolioPrepareParams.ClosedOrders);
        Assert.Null(tabs.CurrentItem);
        tabs.PerformStart();
        Assert.Same(orders, tabs.CurrentItem);
        Assert.Equal(PortfolioItemStatus.Closed, orders.ItemsStatus);
        Assert.Same(orders.RefreshCollectionSubscriptionsInteraction, tabs.SubscriptionsInteraction);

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
        positions.ItemsStatus = PortfolioItemStatus.Closed;
        tabs.SetItems(positions, orders);

        tabs.PerformStart();
        Assert.Same(positions, tabs.CurrentItem);
        Assert.Equal(PortfolioItemStatus.Open, positions.ItemsStatus);

        ((IDisposable)tabs).Dispose();
        Assert.Equal(new[] { "ViewPause", "ViewDestroy" }, Fake.Get(orders).Calls);
        Assert.Contains("ViewDestroy", Fake.Get(positions).Calls);
    }

    private static async Task<ApiException> Status(HttpStatusCode code) =>
        await ApiException.Create(new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1/"), HttpMethod.Post,
            new HttpResponseMessage(code), new RefitSettings());

    [Theory]
    [InlineData(HttpStatusCode.TooManyRequests, 2, "placed")]
    [InlineData(HttpStatusCode.InternalServerError, 1, null)]
    public async Task Placing_a_trade_is_tried_again_only_on_the_status_codes_given(HttpStatusCode failure, int calls, string result)
    {
        var service = AppTests.StartApp().Container.Resolve<ITryAgainService>();
        var attempts = 0;

        var reply = await service.Try(async () => ++attempts == 1 ? throw await Status(failure) : "placed", "failed", HttpStatusCode.TooManyRequests);

        Assert.Equal((calls, result), (attempts, reply));
    }

    [Fact]
    public async Task Pools_load_again_after_any_failure_but_not_once_the_load_was_cancelled()
    {
        var service = AppTests.StartApp().Container.Resolve<ITryAgainService>();
        var (attempts, cancelledAttempts) = (0, 0);
        using var cancel = new CancellationTokenSource();

        var loaded = await service.ExecuteWithRetryAsync(_ => ++attempts == 1 ? throw new HttpRequestException() : Task.FromResult("orders"));
        var cancelled = await service.ExecuteWithRetryAsync<string>(token =>
        {
            cancelledAttempts++;
            cancel.Cancel();
            token.ThrowIfCancellationRequested();
            return Task.FromResult("orders");
        }, cancel.Token);

        Assert.Equal((2, "orders", 1, null), (attempts, loaded, cancelledAttempts, cancelled));
    }

    [Fact]
    public void Pagination_asks_for_a_full_page_until_the_maximum_then_only_what_is_left()
    {
        var pages = AppTests.StartApp().Container.Resolve<IPaginationService>();

        // (per page, loaded, maximum): the int? maximum picks the overload that works the page out from what is loaded.
        Assert.Equal(new[] { 10, 10, 5, 0 }, new[] { (0, 25), (10, 25), (20, 25), (15, 25) }
            .Select(c => pages.GetNextBatchCount(10, c.Item1, (int?)c.Item2)));
        Assert.Equal(10, pages.GetNextBatchCount(10, 40));
    }

    [Fact]
    public async Task Ten_finished_measurements_are_posted_to_the_statistics_endpoint_under_the_platforms_name_and_a_cancelled_one_is_not()
    {
        Environment.SetEnvironmentVariable(ConfigService.PerformanceMetricsVariable, "true");
        try
        {
            var app = AppTests.StartApp();
            using var listener = UserTests.ServeApi(app);
            app.Container.RegisterInstance(Fake.Of<IPlatformDeviceInfo>(("Platform", Platform.iOS)));
            var kpi = app.Container.Resolve<IPerformanceKPIService>();
            var server = RestClientFactoryTests.ReplyOnce(listener, "{}");

            kpi.StartMeasureChart();
            kpi.CancelMeasureChart();
            kpi.EndMeasureChart();
            for (var i = 0; i < 10; i++)
            {
                kpi.StartMeasureDealTime();
                kpi.EndMeasureDealTime();
            }

            var (method, path, body) = await server.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal(("POST", "/tradingapi/statistics/performance"), (method, path));
            var sent = JObject.Parse(body)["ProfileEntry"]!;
            Assert.Equal(Enumerable.Repeat(("XAMiOS-DealTime", "millisecond"), 10),
                sent.Select(e => ((string)e["MetricName"], (string)e["MetricUnit"])));
        }
        finally
        {
            Environment.SetEnvironmentVariable(ConfigService.PerformanceMetricsVariable, null);
        }
    }

    [Fact]
    public void A_new_dma_order_gets_a_client_order_id_of_its_own_while_a_given_one_is_kept()
    {
        var factory = AppTests.StartApp().Container.Resolve<IDMAOrderFactory>();
        string Create(string clientOrderId) => ((IDMAOrder)factory.Create(Fake.Of<IMarket>(), default, clientOrderId, 401, null, null, null,
            Direction.Buy, DateTime.UtcNow, default, null, null, null, default, default)).ClientOrderId;

        var (first, second) = (Create(null), Create(""));

        Assert.Matches("^[0-9a-f]{32}$", first);
        Assert.NotEqual(first, second);
        Assert.Equal("c1", Create("c1"));
    }

    [Fact]
    public async Task Monitored_background_work_gives_readers_the_last_run_under_its_key_and_nothing_for_a_failed_run()
    {
        var monitor = AppTests.StartApp().Container.Resolve<ITasksMonitoringService>();
        const TaskMonitoringKey key = TaskMonitoringKey.Refresh_AllCachedMarkets;
        var running = new TaskCompletionSource<string>();

        monitor.StartAndMonitor(key, _ => running.Task);
        Assert.Null(await monitor.GetResult<string>(key));
        var waiting = monitor.GetResult<string>(key, waitIfRunning: true);
        running.SetResult("markets");
        Assert.Equal("markets", await waiting);

        monitor.StartAndMonitor<string>(key, _ => throw new HttpRequestException());
        Assert.Null(await monitor.GetResult<string>(key, waitIfRunning: true));
    }
}
