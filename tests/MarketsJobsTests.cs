using DryIoc;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.MarketDetails;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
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
using Xunit;

namespace FenvaRex.Tests;

public class MarketsJobsTests
{
    // The platform's part: a stack of shown screens that get their view events, as the host's presenter does.
    public sealed class Screens : IMvxViewPresenter
    {
        public List<IMvxViewModel> Shown { get; } = new();
        public IMvxViewModel Top => Shown.LastOrDefault();

        public Task<bool> Show(MvxViewModelRequest request)
        {
            var viewModel = ((MvxViewModelInstanceRequest)request).ViewModelInstance;
            Shown.Add(viewModel);
            viewModel.ViewCreated();
            viewModel.ViewAppearing();
            viewModel.ViewAppeared();
            return Task.FromResult(true);
        }

        public Task<bool> Close(IMvxViewModel viewModel)
        {
            if (!Shown.Remove(viewModel))
                return Task.FromResult(false);
            viewModel.ViewDisappearing();
            viewModel.ViewDisappeared();
            viewModel.ViewDestroy(true);
            return Task.FromResult(true);
        }

        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(false);
    }

    private sealed class NoCampaigns : ILocalyticsInboxService
    {
        public Task<IReadOnlyList<IInboxCampaignPO>> GetInboxCampaigns() => Task.FromResult<IReadOnlyList<IInboxCampaignPO>>(Array.Empty<IInboxCampaignPO>());
        public Task MarkAsRead(IInboxCampaignPO inboxCampaignPO) => Task.CompletedTask;
        public Task Delete(IInboxCampaignPO inboxCampaignPO) => Task.CompletedTask;
    }

    internal static async Task Until(Func<bool> condition)
    {
        var deadline = DateTime.UtcNow.AddSeconds(15);
        while (!condition() && DateTime.UtcNow < deadline)
            await Task.Delay(50);
        Assert.True(condition());
    }

    // The app with the platform's services (the host registers its own), the backend and a signed-in user.
    internal static async Task<(App App, Screens Screens, FenvaRex.Backend.Backend Backend)> Start(string user = "cfd", IDialogPresenter dialogs = null)
    {
        var screens = new Screens();
        var app = AppTests.StartApp(screens);
        var c = app.Container;
        c.RegisterInstance(dialogs ?? PortfolioActionsTests.Fake.Of<IDialogPresenter>());
        c.RegisterInstance(PortfolioActionsTests.Fake.Of<IAnalyticsTracker>());
        c.RegisterInstance(PortfolioActionsTests.Fake.Of<IThemeRepository>());
        c.RegisterInstance(PortfolioActionsTests.Fake.Of<IPlatformDeviceInfo>());
        c.RegisterInstance(PortfolioActionsTests.Fake.Of<IBackNavigationService>());
        c.RegisterInstance(PortfolioActionsTests.Fake.Of<SOLRIRO.Shared.Abstractions.Services.ISecureBrowserService>());
        c.RegisterInstance(PortfolioActionsTests.Fake.Of<SOLRIRO.Shared.Abstractions.Services.IInAppReviewService>());
        c.RegisterInstance<ILocalyticsInboxService>(new NoCampaigns());
        var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, user);
        return (app, screens, backend);
    }

    private static int[] Ids(IEnumerable<IMarketPO> markets) => markets.Select(m => (int)m.Market.Id.Value).ToArray();

    [Fact]
    public async Task Markets_tab_shows_the_tags_and_popular_markets_and_a_tag_opens_its_markets_with_live_prices()
    {
        var (app, screens, backend) = await Start();
        await using var _ = backend;

        await app.Container.Resolve<IMvxNavigationService>().Navigate<MarketsSearchAndBrowseViewModel>();
        var tab = (MarketsSearchAndBrowseViewModel)screens.Top;
        await Until(() => tab.TagsPO != null && tab.Items.OfType<IMarketPO>().Any());
        Assert.Equal(new[] { 408, 400, 403 }, Ids(tab.Items.OfType<IMarketPO>()));
        // The tiles shown before expanding: the first six tags.
        Assert.Equal(new[] { "FX", "Indices", "Shares", "Crypto", "Knockouts", "Commodities" }, tab.TagsPO.MarketTags.Select(t => t.Name));

        await tab.TagsPO.TagSelectionCommand.ExecuteAsync(tab.TagsPO.MarketTags[0]);

        var inner = Assert.IsType<MarketsSearchInnerTagViewModel>(screens.Top);
        Assert.Equal("FX", inner.Title);
        await Until(() => inner.AllMarketsVM?.Items.Count > 0 && inner.PopularMarketsVM?.Items.Count > 0);
        Assert.Equal(new[] { 400, 401, 402 }, Ids(inner.AllMarketsVM.Items).Order()); // not the knockout: the account trades none
        Assert.Equal(new[] { "FX Majors", "JPY crosses" }, inner.TagsPO.MarketTags.Select(t => t.Name));
        // Each row follows the prices the backend streams.
        var row = inner.AllMarketsVM.Items.First();
        string Buy() => string.Concat(row.BuyLabelFormattedText?.StyledTexts.Select(t => t.Content) ?? []);
        row.Subscribe();
        await Until(() => Buy() != "");
        var first = Buy();
        await Until(() => Buy() != first);

        // The popularity tabs: the "all" tab chosen, a row opens the market's overview.
        inner.SelectedCollectionItem = inner.AllMarketsVM;
        Assert.True(inner.AllMarketsVM.Selected);
        inner.AllMarketsVM.MarketSelectedCommand.Execute(row);
        await Until(() => screens.Top is MarketOverviewViewModel);
        Assert.Equal(row.Market.Name, ((MarketOverviewViewModel)screens.Top).Title);
    }

    [Fact]
    public async Task Search_finds_markets_by_text_the_filter_screen_adds_options_an_empty_text_is_not_searched_and_the_chosen_is_kept_as_recent()
    {
        var (app, screens, backend) = await Start();
        await using var _ = backend;
        await app.Container.Resolve<IMvxNavigationService>()
            .Navigate<SearchMarketsViewModel, ISearchMarketPrepareParam>(new SearchMarketPrepareParam(SearchMarketState.SearchMarket));
        var search = (SearchMarketsViewModel)screens.Top;
        await Until(() => search.Settings != null);

        search.SearchText = "UK 100";
        await Until(() => search.Items.Count > 0);
        Assert.Equal(MarketSearchResult.Found, search.MarketSearchResult);
        Assert.Equal(new[] { 403 }, Ids(search.Items));

        // The filter screen: options markets included, the search runs again when the screen closes.
        search.NavigateToFilterCommand.Execute();
        var filter = Assert.IsType<SearchFilterSettingsViewModel>(screens.Top);
        await Until(() => filter.Items.OfType<SearchFilterSettingPO>().Any());
        filter.Items.OfType<SearchFilterSettingPO>().Single(f => f.Key == SearchFilters.Options).Use = true;
        filter.BackCommand.Execute();
        await Until(() => search.Items.Count == 2);
        Assert.Equal(new[] { 403, 412 }, Ids(search.Items).Order());

        search.SearchText = " ";
        await Task.Delay(1500); // past the typing pause: a blank text is not searched, the results stay
        Assert.Equal(2, search.Items.Count);

        search.MarketSelectedCommand.Execute(search.Items.Single(m => m.Market.Id.Value == 412));
        await Until(() => screens.Top is MarketOverviewViewModel);
        Assert.Equal(412, (int)app.Container.Resolve<IRecentMarketSearchesService>().GetRecentMarketSearches()[0].Value);
    }

    internal static async Task<MarketOverviewViewModel> OpenOverview(App app, Screens screens, int marketId)
    {
        await app.Container.Resolve<INavigateToMarketOverviewAction>()
            .ExecuteGuarded(new MarketOverviewPrepareParamsV2(new MarketId(marketId), MarketOverviewInitialScreen.Details));
        var overview = Assert.IsType<MarketOverviewViewModel>(screens.Top);
        await Until(() => overview.MarketDirectionSelection != null);
        return overview;
    }

    [Fact]
    public async Task Market_overview_shows_price_details_and_tabs_and_its_trade_watchlist_alert_and_chart_settings_actions_open_their_screens()
    {
        var (app, screens, backend) = await Start(dialogs: new PortfolioActionsTests.Dialogs(0)); // the more menu's first option
        await using var _ = backend;

        var overview = await OpenOverview(app, screens, 400);

        Assert.Equal("GBP/USD", overview.Title);
        string Buy() => string.Concat(overview.MarketDirectionSelection.BuyLabelFormattedText?.StyledTexts.Select(t => t.Content) ?? []);
        await Until(() => Buy() != "");
        var tabs = overview.TabsPO.CollectionItems;
        Assert.Equal(new[] { "MarketDetailsPO", "NewsPO", "PriceAlertsPO", "MarketInformationTabPO" }, tabs.Select(t => t.GetType().Name));
        Assert.Same(tabs[0], overview.TabsPO.SelectedCollectionItem);

        var alerts = (SOLRIRO.PriceAlerts.Application.PresentationObjects.PriceAlertsPO)tabs[2];
        overview.TabsPO.SelectedCollectionItem = alerts;
        await Until(() => alerts.Selected && !alerts.IsBusy); // the tab is initialised as it is selected
        alerts.AddAlertCommand.Execute();
        await Until(() => screens.Top != overview);
        Assert.Equal("PriceAlertDetailsViewModel", screens.Top.GetType().Name);
        await screens.Close(screens.Top);

        var adding = overview.AddToWatchlistViewModelCommand.ExecuteAsync(); // done when its screen closes
        await Until(() => screens.Top != overview);
        Assert.Equal("AddMarketToWatchlistsViewModel", screens.Top.GetType().Name);
        await screens.Close(screens.Top);
        await adding.WaitAsync(TimeSpan.FromSeconds(15));

        await overview.MarketOverviewShowMoreActionsMenuCommand.ExecuteAsync();
        Assert.Equal("ChartSettingsViewModel", screens.Top.GetType().Name);
        await screens.Close(screens.Top);

        overview.MarketDirectionSelection.DirectionSelectedCommand.Execute(Direction.Buy);
        await Until(() => screens.Top != overview);
        Assert.Contains("TradeTicket", screens.Top.GetType().Name);
    }

    [Fact]
    public async Task News_tab_lists_the_markets_headlines_and_opening_one_shows_its_story()
    {
        var (app, screens, backend) = await Start();
        await using var _ = backend;
        var overview = await OpenOverview(app, screens, 400);
        var news = (INewsPO)overview.TabsPO.CollectionItems[1];

        overview.TabsPO.SelectedCollectionItem = news;
        await Until(() => news.Items.Count > 0);
        Assert.Equal(new[] { "GBP/USD steady ahead of rates decision" }, news.Items.Select(h => h.Title));
        await news.ItemSelectedCommand.ExecuteAsync(news.Items[0]);

        Assert.True(news.ArticlePO.IsVisible);
        Assert.Equal("Sterling holds its range against the dollar.", news.ArticlePO.StoryPO.Content);
        Assert.True(news.Items[0].IsReadByUser);
        Assert.Contains(("1", news.Items[0].PublishDate), app.Container.Resolve<SOLRIRO.News.Application.Storage.INewsStorage>().ReadNews["cfd"]);
    }
}
