/*
 * Runs the chart features of the app end to end against a backend started for each test, with the
 * test playing the platform's web view: it resolves chart view models, runs their JavaScript event
 * handlers by hand and records the scripts they send to the page. SignedIn registers the Device
 * before the backend starts and signs in as "cfd"; each test then disposes the backend itself.
 * Show and Pick replay what a chart view and an option screen do, and Drawn polls the recorded
 * scripts, because drawing happens on other threads after the data arrives. Other tests call the
 * theme, settings-state and browser services directly.
 */
using System.Drawing;
using DryIoc;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Enums.Platforms;
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.PresentationObjects.Menu;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.Abstractions;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using Newtonsoft.Json.Linq;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Application.Storages;
using SOLRIRO.Charts.Application.ViewModels;
using SOLRIRO.Charts.Application.ViewModels.ChartSettings;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Shared.Abstractions.Services;
using FenvaRex.Domain.Models;
using SOLRIRO.Charts.Application.Factories;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Helpers;
using SOLRIRO.Charts.Application.Commands.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using Xunit;
using BackendServer = FenvaRex.Backend.Backend;

namespace FenvaRex.Tests;

// The chart jobs as the charts module joins them, signed in to the backend stand-in: the platform's part (the web view
// that loads the page and hands back what the page sends) is played by the test.
public class ChartsTests
{
    // The device: an Android phone in the dark theme, every colour black but the scales' text, white; dialogs are answered with OK.
    private class Device : IThemeRepository, IPlatformDeviceInfo, IDialogPresenter
    {
        /// <summary>
        /// The theme, colour indexer and platform values are fixed, so any colours or theme names
        /// the chart layout is given can be checked as constants.
        /// </summary>
        public Theme CurrentTheme => Theme.Dark;
        /// <summary>
        /// The saved-layout test relies on this split: the pane background and scale lines come
        /// back black (#000000) and only the scale text comes back white (#ffffff).
        /// </summary>
        public Color this[string colorKey] => colorKey == "chartScalesTextColor" ? Color.White : Color.Black;
        public Platform Platform => Platform.Android;
        public bool PushNotificationsEnabled => false;
        public string OsVersion => "14";
        /// <summary>
        /// Counts dialogs shown; one test compares it before and after a close to check that
        /// exactly one question was asked.
        /// </summary>
        public int Asked;
        public Task<IDialogResult> Present(IDialog dialog)
        {
            // Interlocked, because dialogs may be presented off the test's thread while the test
            // reads the count.
            Interlocked.Increment(ref Asked);
            return Task.FromResult(AppTests.Fake.Of<IDialogResult>(("Option", DialogOption.Ok)));
        }
        /// <summary>
        /// Action sheets get no choice back (null).
        /// </summary>
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
    }

    /// <summary>
    /// Shared setup: the device must be registered for all three interfaces before the backend
    /// starts and the user signs in, so that whatever is resolved during start-up gets it. The
    /// caller owns the returned backend and disposes it.
    /// </summary>
    private static async Task<(App App, BackendServer Backend, IMarket Market)> SignedIn()
    {
        var app = AppTests.StartApp();
        var device = new Device();
        app.Container.RegisterInstance<IThemeRepository>(device);
        app.Container.RegisterInstance<IPlatformDeviceInfo>(device);
        app.Container.RegisterInstance<IDialogPresenter>(device);
        // Registered so that resolving the browser service does not fail; nothing here checks its
        // calls.
        app.Container.RegisterInstance(AppTests.Fake.Of<ISecureBrowserService>());
        var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        // Market 400 is the market the backend's trades and orders below are placed on.
        return (app, backend, await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(400)));
    }

    // What the platform's chart view does: initializes the chart, loads its page and reports it loaded.
    private static async Task<T> Show<T>(App app, IMarket market) where T : class, IMarketChartViewModelBase
    {
        // Each call resolves a chart of type T from the container and returns it to the caller.
        var chart = app.Container.Resolve<T>();
        // Initialize is on the base class only, so the interface is cast through object to reach
        // it.
        await ((MarketChartViewModelBase)(object)chart).Initialize();
        // Builds the chart's Url and interval from the stored settings for this market.
        await chart.TryReloadChart(market);
        // Stands in for the page's load report; nothing is drawn on the chart before this.
        chart.ChartLoadingState = ChartLoadingState.Ok;
        return chart;
    }

    /// <summary>
    /// Plays an option screen: open it, tap the row whose option matches, then leave it; the stored
    /// setting is checked only after ViewPause.
    /// </summary>
    private static async Task Pick<T>(OptionsViewModelBase<T> screen, T option) where T : Enum
    {
        await screen.Initialize();
        // Single throws if the option is missing or listed twice.
        screen.SelectedCommand.Execute(screen.Options.Single(o => o.Option.Equals(option)));
        screen.ViewPause();
    }

    [Fact]
    public async Task Simple_and_extended_chart_of_a_market_load_the_chart_pages_with_the_interval_chart_type_and_price_type_picked_in_the_settings()
    {
        var (app, backend, market) = await SignedIn();
        await using var _ = backend;
        // The three picks are stored before either chart is shown, so both charts read them on
        // load.
        await Pick(app.Container.Resolve<TimeFrameOptionsViewModel>(), TimeFrame.FourHours);
        await Pick(app.Container.Resolve<ChartTypeOptionsViewModel>(), ChartType.HeikinAshi);
        await Pick(app.Container.Resolve<PriceTypeOptionsViewModel>(), PriceType.Bid);

        var simple = await Show<IMarketSimpleChartViewModel>(app, market);
        var extended = await Show<IMarketExtendedChartViewModel>(app, market);

        // Compared verbatim, so a changed parameter name, order or encoding fails the test.
        // interval=240 is four hours in minutes; hideMarketName is the only part that differs
        // between the two pages, filled in below.
        const string query = "?session=session-cfd&user=cfd&interval=240&timezone=Etc%2FUTC&market=400&locale=iv&theme=dark&closeButton=false&hideMarketName={0}&chartType=8&priceType=1&closeFifo=false&account=100&timeout=4000&utm_medium=app";
        var host = backend.ApiAddress.GetLeftPart(UriPartial.Authority); // the pages are on the backend's own address
        // The simple page hides the market name (true), the extended page shows it (false).
        Assert.Equal(host + "/charts/simple" + string.Format(query, "true"), simple.Url);
        Assert.Equal(host + "/charts/extended" + string.Format(query, "false"), extended.Url);
        // Both charts' interval key takes the picked time frame.
        Assert.Equal((TimeFrame.FourHours, TimeFrame.FourHours), (simple.CurrentChartIntervalKey.TimeFrame, extended.CurrentChartIntervalKey.TimeFrame));
    }

    [Fact]
    public async Task An_option_screen_left_without_a_pick_keeps_the_stored_option()
    {
        var (app, backend, _) = await SignedIn();
        await using var _b = backend;
        await Pick(app.Container.Resolve<TimeFrameOptionsViewModel>(), TimeFrame.FourHours);
        // A new screen over the same stored setting; it is opened and left with no option tapped.
        var screen = app.Container.Resolve<TimeFrameOptionsViewModel>();
        await screen.Initialize();
        screen.ViewPause();
        Assert.Equal(TimeFrame.FourHours, app.Container.Resolve<ILocalStorageService>().TimeFrameSetting);
    }

    [Fact]
    public async Task Positions_and_orders_of_the_market_are_drawn_on_the_chart_and_a_position_closed_from_the_chart_is_closed_on_the_server()
    {
        var (app, backend, market) = await SignedIn();
        await using var _ = backend;
        // Account 100 is the signed-in client account; trades and orders are booked on its trading
        // account 401.
        var account = backend.Store.FindAccount(100);
        backend.Store.Trade(account, new NewTradeOrderRequestDTO { MarketId = 400, Direction = Direction.Buy, Quantity = 100000, TradingAccountId = 401 });
        var order = new NewStopLimitOrderRequestDTO { MarketId = 400, Direction = Direction.Buy, Quantity = 50000, TradingAccountId = 401, TriggerPrice = 0.5m };
        // One open position and one pending order on market 400, so each drawn layer must hold
        // exactly one id.
        backend.Store.PlaceOrder(account, order, backend.Store.StopOrLimit(order));
        var storage = app.Container.Resolve<IChartsStorage>();
        (storage.SimpleChartShowPositions, storage.SimpleChartShowOrders) = (true, true);
        var chart = await Show<IMarketSimpleChartViewModel>(app, market);
        (chart.ShouldShowTakeProfitAndStopLossForOrders, chart.ShouldShowTakeProfitAndStopLossForPositions) = (true, true);
        var scripts = new List<string>();
        // Scripts come from other threads, so the list is locked here and in Drawn.
        chart.EvaluateJavaScriptInteraction.Requested += (_, script) => { lock (scripts) scripts.Add(script); };

        var adapter = app.Container.Resolve<IGetAllOrdersAndPositionsChartDataForSimpleAdapter>();
        adapter.SetMarket(market);
        // Attaching the observers is what starts the position and order updates reaching the
        // chart.
        adapter.AttachObservers();

        var (position, pending) = (account.Positions.Single().OrderId, account.Orders.Single().OrderId);
        Assert.Equal(position, Drawn(scripts, "updatePositions"));
        Assert.Equal(pending, Drawn(scripts, "updateOrders"));
        // Closing from the chart must report success and leave the server account with no
        // positions.
        Assert.True(await chart.CloseTransaction(position));
        Assert.Empty(account.Positions);
    }

    [Fact] // and its simple chart's page event closes a position after one question
    public async Task The_market_overviews_full_screen_chart_draws_the_markets_positions_and_closes_the_one_the_page_asks_to_close()
    {
        var device = new Device();
        // The device answers dialogs with OK, so a close that asks first still goes through.
        var (app, screens, backend) = await MarketsTests.Start(dialogs: device);
        await using var _ = backend;
        var account = backend.Store.FindAccount(100);
        backend.Store.Trade(account, new NewTradeOrderRequestDTO { MarketId = 400, Direction = Direction.Buy, Quantity = 100000, TradingAccountId = 401 });
        // The full-screen (extended) chart draws positions only with this flag set.
        app.Container.Resolve<IChartsStorage>().FullScreenChartShowPositions = true;
        var market = await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(400));
        var chart = await Show<IMarketExtendedChartViewModel>(app, market);
        var simple = await Show<IMarketSimpleChartViewModel>(app, market);
        var scripts = new List<string>();
        chart.EvaluateJavaScriptInteraction.Requested += (_, script) => { lock (scripts) scripts.Add(script); };

        // Opening the market's overview is what makes the extended chart draw the account's
        // positions.
        await MarketsTests.OpenOverview(app, screens, 400);

        var position = account.Positions.Single().OrderId;
        Assert.Equal(position, Drawn(scripts, "updatePositions"));
        ((MarketChartViewModelBase)(object)chart).JavaScriptEventHandlers["closeTrade"](position.ToString());
        await AppTests.Until(() => account.Positions.Count == 0);

        // A second, smaller position, closed this time through the simple chart.
        backend.Store.Trade(account, new NewTradeOrderRequestDTO { MarketId = 400, Direction = Direction.Buy, Quantity = 2000, TradingAccountId = 401 });
        position = account.Positions.Single().OrderId;
        // Waits until the chart has drawn the new position, so the simple chart's close below
        // finds it.
        await AppTests.Until(() => { lock (scripts) return scripts.Last(s => s.StartsWith("updatePositions(")).Contains(position.ToString()); });
        // Counts dialogs from here on, so the first close's dialogs do not count.
        var asked = device.Asked;
        ((MarketChartViewModelBase)(object)simple).JavaScriptEventHandlers["closeTrade"](position.ToString());
        await AppTests.Until(() => account.Positions.Count == 0);
        // Leaves time for any second dialog to appear before counting.
        await Task.Delay(500);
        Assert.Equal(asked + 1, device.Asked);
    }

    [Fact]
    public async Task Chart_settings_list_their_sections_and_a_layout_sent_by_the_full_screen_page_is_saved_compressed_on_the_server_and_restored_in_the_app_theme()
    {
        var (app, backend, market) = await SignedIn();
        await using var _ = backend;
        var screen = app.Container.Resolve<ChartSettingsViewModel>();
        await screen.Initialize();
        // Attaching the events makes the screen react to the switch below.
        screen.OnAttachEvents();
        // The fourth section has no title (null).
        Assert.Equal(new[] { "ChartSettingsViewModelSectionsDefaultSettings", "ChartSettingsViewModelSectionsFullScreenChartOptions", "ChartSettingsViewModelSectionsSimpleChartOptions", null },
            screen.ChartSettingsSections.Select(s => s.SectionTitle));
        // Defaults of an account with nothing stored: Bar chart, one-minute time frame, mid price.
        Assert.Equal(new[] { ("ChartSettingsViewModelSectionsChangeChart", "Bar"), ("ChartSettingsViewModelSectionsTimeFrame", "OneMinute"), ("ChartSettingsViewModelSectionsPriceType", "Mid") },
            screen.ChartSettingsSections[0].MenuItems.Cast<MenuItemPO>().Select(i => (i.Text, i.CurrentValue)));
        var simple = screen.ChartSettingsSections[2].MenuItems;
        ((MenuSwitchItemPO)simple[0]).SwitchOnChangedCommand.Execute(true);
        await AppTests.Until(() => simple.Count == 3);
        Assert.True(app.Container.Resolve<IChartsStorage>().SimpleChartShowPositions);

        var chart = await Show<IMarketExtendedChartViewModel>(app, market);
        // A JSON object escaped to sit inside a JSON string: the page sends chart properties as a
        // string value, here with a white (#fff) background.
        const string properties = "{\\\"paneProperties\\\":{\\\"background\\\":\\\"#fff\\\",\\\"horzGridProperties\\\":{},\\\"vertGridProperties\\\":{}},\\\"scalesProperties\\\":{}}";
        // chartproperties holds the escaped string; chartLayout is itself a JSON string, in which
        // the Replace drops one level of escaping so chartProperties is an object there, with a
        // UTC timezone.
        var layout = "{\"chartSettings\":{\"chartproperties\":\"" + properties + "\"},\"chartLayout\":\"{\\\"charts\\\":[{\\\"chartProperties\\\":" + properties.Replace("\\\\", "\\") + ",\\\"timezone\\\":\\\"UTC\\\"}]}\"}";
        ((MarketChartViewModelBase)(object)chart).JavaScriptEventHandlers["saveChartSettings"](layout);
        ((MarketChartViewModelBase)(object)chart).OnDetached();

        var preferences = backend.Store.FindAccount(100).ClientPreferences;
        // Polls up to 100 times, 100 ms apart (about ten seconds), for the preference to arrive.
        for (var tries = 0; tries < 100 && !preferences.ContainsKey("OPTIMIZED_MOBILE_CHARTS_LAYOUT"); tries++)
            await Task.Delay(100);
        // The server keeps the layouts base64-encoded and compressed; once decoded they are a JSON
        // array with one entry per market, here only market 400.
        var saved = app.Container.Resolve<ICompressDecompressDataService>().DecodeAndDecompressSettingsFromBase64(preferences["OPTIMIZED_MOBILE_CHARTS_LAYOUT"]);
        Assert.Equal(400, (int)JArray.Parse(saved).Single()["MarketId"]);

        // The next sign-in takes the layouts from the server (the sign-in service's part) and the chart gets them back.
        var settings = app.Container.Resolve<IChartSettingsService>();
        // Clears the local copy so the layouts below can only come from the server.
        app.Container.Resolve<IChartsStorage>().ChartPreferences = null;
        await settings.CacheChartSettingsAfterLogin();
        var restored = JObject.Parse(await settings.GetChartSettings(400));
        // The restored layout is re-themed for the device: its theme name is dark.
        Assert.Equal("dark", (string)restored["chartSettings"]["current_theme.name"]);
        var chartLayout = JObject.Parse((string)restored["chartLayout"]);
        // The white background sent by the page comes back as the device's black.
        Assert.Equal("#000000", (string)chartLayout["charts"][0]["chartProperties"]["paneProperties"]["background"]);
        var scales = chartLayout["charts"][0]["chartProperties"]["scalesProperties"];
        Assert.Equal(("#000000", "#ffffff"), ((string)scales["lineColor"], (string)scales["textColor"]));
        // The timezone the page sent is not restored.
        Assert.Null(chartLayout["charts"][0]["timezone"]);
    }

    [Fact]
    public async Task Positions_on_a_simple_chart_showing_net_positions_are_drawn_as_one_net_position_and_no_orders_clear_the_drawn_ones()
    {
        var (app, backend, _) = await SignedIn();
        await using var _b = backend;
        var storage = app.Container.Resolve<IChartsStorage>();
        (storage.SimpleChartShowPositions, storage.SimpleChartShowNetPositions, storage.SimpleChartShowOrders) = (true, true, true);
        var scripts = new List<string>();
        // A bare interaction stands in for the page; the chart object is built from a property
        // list, so only these three properties are set.
        var page = new CiInteraction<string>();
        page.Requested += (_, s) => scripts.Add(s);
        var ftse = new Market { Id = new MarketId(7001), Name = "UK 100", PriceDecimalPlaces = 2 };
        // Two positions on market 7001: a buy of 3 at 100 with 5 unrealized, and a sell of 1 at
        // 103 with none.
        var chart = AppTests.Fake.Of<IMarketSimpleChartViewModel>(("Market", ftse), ("EvaluateJavaScriptInteraction", page), ("ChartData", new ChartData(new List<IChartPosition>
        {
            new ChartPosition(11, null, null, ftse.Id, "UK 100", 3, Domain.Enums.Direction.Buy, 5, 100, DateTime.UtcNow),
            new ChartPosition(12, null, null, ftse.Id, "UK 100", 1, Domain.Enums.Direction.Sell, null, 103, DateTime.UtcNow)
        }, ChartData.EmptyOrders, 2)));

        // The action runs on the given chart with the simple chart's transaction settings, which
        // read the storage flags set above.
        await app.Container.Resolve<IAddOrdersAndPositionsOnChartAction>().AttachDataContext(chart)
            .ExecuteGuarded(app.Container.Resolve<IChartTransactionsSettingsFactory>().GetForSimpleChart());

        // Exactly two scripts: the order layer, then the position layer.
        Assert.Equal(2, scripts.Count);
        // No orders, so the order layer is sent empty, which clears orders already drawn.
        Assert.Equal("updateOrders([])", scripts[0]);
        // The slice drops the function name, the opening parenthesis and the closing one, leaving
        // the JSON array.
        var net = (JObject)Assert.Single(JArray.Parse(scripts[1]["updatePositions(".Length..^1]));
        // One net position: 3 bought less 1 sold gives a buy of 2; the price 100.75 matches (3×100
        // + 1×103)/4 over both quantities; the unrealized 5 is the buy's, the sell's being null.
        Assert.Equal((1L, 2m, Domain.Enums.Direction.Buy, 100.75m, 5m),
            ((long)net["orderId"], (decimal)net["quantity"], Enum.Parse<Domain.Enums.Direction>((string)net["direction"], true), (decimal)net["price"], (decimal)net["unrealized"]));
    }

    [Fact]
    public async Task Knockout_positions_on_a_simple_chart_showing_net_positions_are_drawn_as_one_net_position_per_knockout_level()
    {
        var (app, backend, _) = await SignedIn();
        await using var _b = backend;
        var storage = app.Container.Resolve<IChartsStorage>();
        (storage.SimpleChartShowPositions, storage.SimpleChartShowNetPositions) = (true, true);
        var scripts = new List<string>();
        var page = new CiInteraction<string>();
        page.Requested += (_, s) => scripts.Add(s);
        var eurUsd = new Market { Id = new MarketId(7002), Name = "EUR/USD", PriceDecimalPlaces = 5 };
        // Two buy positions on market 7002 with different knockout levels as the last constructor
        // argument.
        var chart = AppTests.Fake.Of<IMarketSimpleChartViewModel>(("Market", eurUsd), ("EvaluateJavaScriptInteraction", page), ("ChartData", new ChartData(new List<IChartPosition>
        {
            new ChartPosition(3, null, null, eurUsd.Id, "EUR/USD", 2, Domain.Enums.Direction.Buy, null, 1.13m, DateTime.UtcNow, 1.12341m),
            new ChartPosition(4, null, null, eurUsd.Id, "EUR/USD", 1, Domain.Enums.Direction.Buy, null, 1.14m, DateTime.UtcNow, 1.12342m)
        }, ChartData.EmptyOrders, 5)));

        await app.Container.Resolve<IAddOrdersAndPositionsOnChartAction>().AttachDataContext(chart)
            .ExecuteGuarded(app.Container.Resolve<IChartTransactionsSettingsFactory>().GetForSimpleChart());

        var drawn = scripts.Last(s => s.StartsWith("updateKnockoutPositions("));
        // One net position per level, whose id is the level at the market's five decimal places:
        // 1.12341 × 100000 = 112341.
        Assert.Equal(new[] { 112341L, 112342L }, JArray.Parse(drawn["updateKnockoutPositions(".Length..^1]).Select(p => (long)p["orderId"]));
    }

    // The chart's theme name: the up/down colours pick the family, the app's theme light or dark (dark when unknown).
    [Theory]
    [InlineData(Theme.Light, UpDownTheme.GreenRed, "light")]
    [InlineData(Theme.Dark, UpDownTheme.GreenRed, "dark")]
    [InlineData(Theme.Light, UpDownTheme.RedBlue, "forexjapanlight")]
    [InlineData(Theme.Unknown, UpDownTheme.RedBlue, "forexjapandark")]
    [InlineData(Theme.Light, UpDownTheme.BlueRed, "lightblue")]
    [InlineData(Theme.Dark, UpDownTheme.BlueRed, "darkblue")]
    [InlineData(Theme.Light, (UpDownTheme)9, "dark")]
    public void Chart_theme_follows_the_app_theme_and_the_up_down_colours(Theme theme, UpDownTheme upDown, string expected)
    {
        // A fresh app; the provider needs no sign-in.
        var themes = AppTests.StartApp().Container.Resolve<IChartThemeProvider>();

        Assert.Equal(expected, themes.GetChartTheme(theme, upDown));
    }

    [Fact]
    public async Task Chart_settings_are_kept_apart_for_cash_equity_and_other_accounts()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        var state = app.Container.Resolve<IChartParameterStateService>();
        var settings = app.Container.Resolve<ILocalStorageService>();
        // Saved before any sign-in; the cfd account gets these back below.
        state.SaveChartTypeInSettings(ChartType.Line);
        state.SavePriceTypeInSettings(PriceType.Bid);

        await BackendStartTests.SignIn(app, "equity");
        // The equity account starts with default settings, not the ones saved above.
        Assert.Equal((default(ChartType), default(PriceType)), (settings.ChartTypeSetting, settings.PriceTypeSetting));
        state.SaveChartTypeInSettings(ChartType.HeikinAshi);
        state.SaveTimeFrameInSettings(TimeFrame.OneDay);
        // The chart settings are checked only after this action has run.
        await app.Container.Resolve<IUpdateChartParameterStateAction>().ExecuteGuarded(); // as a chart does when it opens
        Assert.Equal((ChartType.HeikinAshi, TimeFrame.OneDay), (settings.ChartTypeSetting, settings.TimeFrameSetting));

        await BackendStartTests.SignIn(app, "cfd");
        // Back on cfd: the chart type and price type saved before sign-in return, and the time
        // frame, set only under equity, is at its default.
        Assert.Equal((ChartType.Line, PriceType.Bid, default(TimeFrame)), (settings.ChartTypeSetting, settings.PriceTypeSetting, settings.TimeFrameSetting));
        // The streaming client the sign-ins started is disposed before the test ends.
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task Chart_settings_command_opens_the_web_page_in_the_platform_browser()
    {
        var app = AppTests.StartApp();
        // Registered before the command is built, so the command gets this browser.
        var browser = AppTests.Fake.Of<ISecureBrowserService>();
        app.Container.RegisterInstance(browser);

        await app.Container.Resolve<IOpenTradingViewWebPageCommandBuilder>().BuildCommand().ExecuteAsync();

        // The browser got a single OpenAsync call and nothing else.
        Assert.Equal(new[] { "OpenAsync" }, AppTests.Fake.Get(browser).Calls);
    }

    // The id of the one transaction the last script of that name drew (each redraw sends the layers that changed).
    private static long Drawn(List<string> scripts, string function)
    {
        // Up to 100 tries, 100 ms apart: about ten seconds before TimeoutException.
        for (var tries = 0; tries < 100; tries++, Thread.Sleep(100))
            lock (scripts)
                if (scripts.LastOrDefault(s => s.StartsWith(function + "(")) is { } script && script != function + "([])")
                    return (long)Assert.Single(JArray.Parse(script[(function.Length + 1)..^1]))["orderId"];
        throw new TimeoutException(function + " drew nothing");
    }
}
