/*
 * Drives the markets screens through the program's console presenter with a backend started and a
 * user signed in, waiting on each screen's asynchronous loads with AppTests.Until. Start and
 * OpenOverview are shared: the chart tests call both. Other tests call the price observer, the
 * markets repository and the recent-searches service directly, checking against what the backend
 * streams and the requests it records.
 */
using System.Collections.Concurrent;
using System.Reactive.Linq;
using DryIoc;
using Newtonsoft.Json.Linq;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.MarketDetails;
using MvvmCross.Navigation;
using SOLRIRO.MarketOverview.Contracts.Actions;
using SOLRIRO.MarketOverview.Contracts.NavigationParams;
using SOLRIRO.Markets.Application.ViewModels;
using SOLRIRO.Markets.Contracts.Enums;
using SOLRIRO.Markets.Contracts.NavigationParams;
using SOLRIRO.Markets.Contracts.NavigationParams.Interfaces;
using SOLRIRO.Markets.Application.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.Services.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Host;
using Xunit;

namespace FenvaRex.Tests;

public class MarketsTests
{
    /// <summary>
    /// An inbox with no campaigns, for screens that read the inbox during these flows.
    /// </summary>
    internal sealed class NoCampaigns : ILocalyticsInboxService
    {
        public Task<IReadOnlyList<IInboxCampaignPO>> GetInboxCampaigns() => Task.FromResult<IReadOnlyList<IInboxCampaignPO>>(Array.Empty<IInboxCampaignPO>());
        public Task MarkAsRead(IInboxCampaignPO inboxCampaignPO) => Task.CompletedTask;
        public Task Delete(IInboxCampaignPO inboxCampaignPO) => Task.CompletedTask;
    }

    // The app with the platform's services (the host registers its own), the backend and a signed-in user.
    internal static async Task<(App App, ConsolePresenter Screens, FenvaRex.Backend.Backend Backend)> Start(string user = "cfd", IDialogPresenter dialogs = null)
    {
        var screens = new ConsolePresenter(TextWriter.Null); // the program's presenter: the screens get their view events
        var app = AppTests.StartApp(screens);
        var c = app.Container;
        // Callers may pass their own dialog presenter, so a test can choose the answers.
        c.RegisterInstance(dialogs ?? AppTests.Fake.Of<IDialogPresenter>());
        c.RegisterInstance(AppTests.Fake.Of<IAnalyticsTracker>());
        c.RegisterInstance(AppTests.Fake.Of<IThemeRepository>());
        c.RegisterInstance(AppTests.Fake.Of<IPlatformDeviceInfo>());
        c.RegisterInstance(AppTests.Fake.Of<IBackNavigationService>());
        c.RegisterInstance(AppTests.Fake.Of<SOLRIRO.Shared.Abstractions.Services.ISecureBrowserService>());
        c.RegisterInstance(AppTests.Fake.Of<SOLRIRO.Shared.Abstractions.Services.IInAppReviewService>());
        c.RegisterInstance<ILocalyticsInboxService>(new NoCampaigns());
        // All registrations come before the backend starts and the user signs in, so start-up
        // resolves these.
        var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, user);
        return (app, screens, backend);
    }

    /// <summary>
    /// The market ids of the given presentation objects, as ints, in their order.
    /// </summary>
    private static int[] Ids(IEnumerable<IMarketPO> markets) => markets.Select(m => (int)m.Market.Id.Value).ToArray();

    [Fact]
    public async Task Markets_tab_shows_the_tags_and_popular_markets_and_a_tag_opens_its_markets_with_live_prices()
    {
        var (app, screens, backend) = await Start();
        await using var _ = backend;

        await app.Container.Resolve<IMvxNavigationService>().Navigate<MarketsSearchAndBrowseViewModel>();
        var tab = (MarketsSearchAndBrowseViewModel)screens.Current;
        // Waits for both the tag tiles and the popular market rows to load.
        await AppTests.Until(() => tab.TagsPO != null && tab.Items.OfType<IMarketPO>().Any());
        Assert.Equal(new[] { 408, 400, 403 }, Ids(tab.Items.OfType<IMarketPO>()));
        // The tiles shown before expanding: the first six tags.
        Assert.Equal(new[] { "FX", "Indices", "Shares", "Crypto", "Knockouts", "Commodities" }, tab.TagsPO.MarketTags.Select(t => t.Name));

        await tab.TagsPO.TagSelectionCommand.ExecuteAsync(tab.TagsPO.MarketTags[0]);

        var inner = Assert.IsType<MarketsSearchInnerTagViewModel>(screens.Current);
        Assert.Equal("FX", inner.Title);
        await AppTests.Until(() => inner.AllMarketsVM?.Items.Count > 0 && inner.PopularMarketsVM?.Items.Count > 0);
        // Ordered, since the row order is not checked.
        Assert.Equal(new[] { 400, 401, 402 }, Ids(inner.AllMarketsVM.Items).Order()); // not the knockout: the account trades none
        Assert.Equal(new[] { "FX Majors", "JPY crosses" }, inner.TagsPO.MarketTags.Select(t => t.Name));
        // Each row follows the prices the backend streams.
        var row = inner.AllMarketsVM.Items.First();
        // The buy label's styled text joined together; empty while the label is not yet set.
        string Buy() => string.Concat(row.BuyLabelFormattedText?.StyledTexts.Select(t => t.Content) ?? []);
        // Subscribing the row starts its price updates.
        row.Subscribe();
        await AppTests.Until(() => Buy() != "");
        var first = Buy();
        // A second, different label shows a price the backend streamed after the first.
        await AppTests.Until(() => Buy() != first);

        // The popularity tabs: the "all" tab chosen, a row opens the market's overview.
        inner.SelectedCollectionItem = inner.AllMarketsVM;
        // Choosing the tab marks it selected.
        Assert.True(inner.AllMarketsVM.Selected);
        inner.AllMarketsVM.MarketSelectedCommand.Execute(row);
        await AppTests.Until(() => screens.Current is MarketOverviewViewModel);
        Assert.Equal(row.Market.Name, ((MarketOverviewViewModel)screens.Current).Title);
    }

    [Fact]
    public async Task Search_finds_markets_by_text_the_filter_screen_adds_options_an_empty_text_is_not_searched_and_the_chosen_is_kept_as_recent()
    {
        var (app, screens, backend) = await Start();
        await using var _ = backend;
        await app.Container.Resolve<IMvxNavigationService>()
            .Navigate<SearchMarketsViewModel, ISearchMarketPrepareParam>(new SearchMarketPrepareParam(SearchMarketState.SearchMarket));
        var search = (SearchMarketsViewModel)screens.Current;
        // Waits for the search settings before typing, so the typed text has settings to search
        // with.
        await AppTests.Until(() => search.Settings != null);

        search.SearchText = "UK 100";
        await AppTests.Until(() => search.Items.Count > 0);
        Assert.Equal(MarketSearchResult.Found, search.MarketSearchResult);
        Assert.Equal(new[] { 403 }, Ids(search.Items));

        // The filter screen: options markets included, the search runs again when the screen closes.
        search.NavigateToFilterCommand.Execute();
        var filter = Assert.IsType<SearchFilterSettingsViewModel>(screens.Current);
        await AppTests.Until(() => filter.Items.OfType<SearchFilterSettingPO>().Any());
        // Options markets are included by switching that filter on; the back command closes the
        // screen and runs the search again.
        filter.Items.OfType<SearchFilterSettingPO>().Single(f => f.Key == SearchFilters.Options).Use = true;
        filter.BackCommand.Execute();
        await AppTests.Until(() => search.Items.Count == 2);
        // The options market 412 now matches alongside 403.
        Assert.Equal(new[] { 403, 412 }, Ids(search.Items).Order());

        search.SearchText = " ";
        await Task.Delay(1500); // past the typing pause: a blank text is not searched, the results stay
        Assert.Equal(2, search.Items.Count);

        search.MarketSelectedCommand.Execute(search.Items.Single(m => m.Market.Id.Value == 412));
        await AppTests.Until(() => screens.Current is MarketOverviewViewModel);
        // The chosen market is first in the recent searches.
        Assert.Equal(412, (int)app.Container.Resolve<IRecentMarketSearchesService>().GetRecentMarketSearches()[0].Value);
    }

    internal static async Task<MarketOverviewViewModel> OpenOverview(App app, ConsolePresenter screens, int marketId)
    {
        // Opens on the details screen of the given market.
        await app.Container.Resolve<INavigateToMarketOverviewAction>()
            .ExecuteGuarded(new MarketOverviewPrepareParamsV2(new MarketId(marketId), MarketOverviewInitialScreen.Details));
        var overview = Assert.IsType<MarketOverviewViewModel>(screens.Current);
        // The direction selection carries the buy and sell labels that callers read, so the
        // overview is returned only once it is set.
        await AppTests.Until(() => overview.MarketDirectionSelection != null);
        return overview;
    }

    [Fact]
    public async Task Market_overview_shows_price_details_and_tabs_and_its_trade_watchlist_alert_and_chart_settings_actions_open_their_screens()
    {
        // Dialogs(0) answers the more-actions menu with its first option, which opens chart
        // settings below.
        var (app, screens, backend) = await Start(dialogs: new PortfolioTests.Dialogs(0)); // the more menu's first option
        await using var _ = backend;

        var overview = await OpenOverview(app, screens, 400);

        Assert.Equal("GBP/USD", overview.Title);
        string Buy() => string.Concat(overview.MarketDirectionSelection.BuyLabelFormattedText?.StyledTexts.Select(t => t.Content) ?? []);
        await AppTests.Until(() => Buy() != "");
        var tabs = overview.TabsPO.CollectionItems;
        // Four tabs in this order, with the details tab selected.
        Assert.Equal(new[] { "MarketDetailsPO", "NewsPO", "PriceAlertsPO", "MarketInformationTabPO" }, tabs.Select(t => t.GetType().Name));
        Assert.Same(tabs[0], overview.TabsPO.SelectedCollectionItem);

        var alerts = (SOLRIRO.PriceAlerts.Application.PresentationObjects.PriceAlertsPO)tabs[2];
        overview.TabsPO.SelectedCollectionItem = alerts;
        await AppTests.Until(() => alerts.Selected && !alerts.IsBusy); // the tab is initialised as it is selected
        alerts.AddAlertCommand.Execute();
        // The add-alert command opens another screen; the test waits for it, then closes it.
        await AppTests.Until(() => screens.Current != overview);
        Assert.Equal("PriceAlertDetailsViewModel", screens.Current.GetType().Name);
        await screens.Close(screens.Current);

        // Not awaited here: the command ends only when the watchlist screen it opens is closed,
        // hence the later wait with a 15-second limit.
        var adding = overview.AddToWatchlistViewModelCommand.ExecuteAsync(); // done when its screen closes
        await AppTests.Until(() => screens.Current != overview);
        Assert.Equal("AddMarketToWatchlistsViewModel", screens.Current.GetType().Name);
        await screens.Close(screens.Current);
        await adding.WaitAsync(TimeSpan.FromSeconds(15));

        await overview.MarketOverviewShowMoreActionsMenuCommand.ExecuteAsync();
        Assert.Equal("ChartSettingsViewModel", screens.Current.GetType().Name);
        await screens.Close(screens.Current);

        // Choosing buy opens a trade ticket screen.
        overview.MarketDirectionSelection.DirectionSelectedCommand.Execute(Direction.Buy);
        await AppTests.Until(() => screens.Current != overview);
        Assert.Contains("TradeTicket", screens.Current.GetType().Name);
    }

    [Fact]
    public async Task Live_market_price_starts_from_the_loaded_price_then_follows_the_prices_the_backend_streams()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        var observer = app.Container.Resolve<IMarketPriceObserver>();
        // Prices arrive on the stream's thread; the blocking collection lets the test take them
        // with a timeout.
        var prices = new BlockingCollection<MarketPrice>();
        var wait = TimeSpan.FromSeconds(10);

        var subscription = observer.GetMarketPriceObservable(new MarketId(400)).Subscribe(prices.Add);
        // The first price is the one already loaded.
        Assert.True(prices.TryTake(out var first, wait));
        MarketPrice moved;
        do
            Assert.True(prices.TryTake(out moved, wait));
        while (moved.AuditId == first.AuditId);
        subscription.Dispose();
        // Drains whatever arrived before the dispose, so moved is the last price passed on.
        while (prices.TryTake(out var later))
            moved = later;

        // Market 400, with the buy price above the sell price.
        Assert.Equal((400, true), ((int)moved.MarketId, moved.RawBuyPrice > moved.RawSellPrice));
        // The observer caches each streamed price right after passing it on.
        var deadline = DateTime.UtcNow + wait;
        MarketPrice cached;
        // Polls the cached price every 20 ms until it matches the last streamed price or ten
        // seconds pass.
        while ((cached = await observer.GetMarketPrice(new MarketId(400))).RawBuyPrice != moved.RawBuyPrice && DateTime.UtcNow < deadline)
            await Task.Delay(20);
        Assert.Equal((moved.RawBuyPrice, moved.RawSellPrice), (cached.RawBuyPrice, cached.RawSellPrice));
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task Markets_are_asked_for_once_then_read_from_the_cache()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        var sent = BackendStartTests.Sent.By(app);
        var markets = app.Container.Resolve<IMarketsRepository>();
        // Each recorded request is "METHOD path body"; splitting into three parts leaves the JSON
        // body, whose MarketIds are kept only where they touch 404, 405 or 411, so requests from
        // sign-in are left out.
        int[][] Asked() => sent.Requests.Where(r => r.StartsWith("POST /tradingapi/v2/market/information "))
            .Select(r => JObject.Parse(r.Split(' ', 3)[2])["MarketIds"]!.ToObject<int[]>()).Where(ids => ids.Any(id => id is 404 or 405 or 411)).ToArray();

        // The duplicated 404 is asked for once: two markets come back.
        Assert.Equal(2, (await markets.GetMarketsByIds(new[] { new MarketId(404), new MarketId(405), new MarketId(404) })).GetMarkets().Count);
        // 405 is already cached by the call above, so no request is sent.
        Assert.Equal("Germany 40", (await markets.GetMarketById(new MarketId(405))).Name);
        Assert.Equal(2, (await markets.GetMarketsByIds(new[] { new MarketId(404), new MarketId(411) })).GetMarkets().Count);

        // Exactly two requests: the first for 404 and 405, the second for 411 alone.
        Assert.Equal(new[] { new[] { 404, 405 }, new[] { 411 } }, Asked()); // only the market not yet cached is asked for
    }

    [Fact]
    public async Task Recent_searches_keep_the_last_five_markets_of_each_client_account_newest_first_and_none_before_sign_in()
    {
        var app = AppTests.StartApp();
        var recent = app.Container.Resolve<IRecentMarketSearchesService>();
        recent.AddMarketSearch(new MarketId(1));
        // Before sign-in an added search is not kept and the list is null.
        Assert.Null(recent.GetRecentMarketSearches());
        await using var backend = await BackendStartTests.StartBackend(app);
        var user = await BackendStartTests.SignIn(app, "cfd");

        foreach (var id in new[] { 1, 2, 3, 4, 5, 6, 3 })
            recent.AddMarketSearch(new MarketId(id));
        // Newest first, duplicates moved to the front and at most five kept: 3 moves up and 1, the
        // oldest, drops out.
        Assert.Equal(new[] { 3, 6, 5, 4, 2 }, recent.GetRecentMarketSearches().Select(m => m.Value));

        user.SwitchClientAccountTo(101);
        // Another client account has its own empty (null) list.
        Assert.Null(recent.GetRecentMarketSearches());
        recent.AddMarketSearch(new MarketId(9));
        // Clears only the current account's list (101).
        recent.Clear();
        Assert.Null(recent.GetRecentMarketSearches());

        user.SwitchClientAccountTo(100);
        // Account 100's list is kept, read here through a freshly resolved service.
        Assert.Equal(new[] { 3, 6, 5, 4, 2 }, app.Container.Resolve<IRecentMarketSearchesService>().GetRecentMarketSearches().Select(m => m.Value));
    }
}
