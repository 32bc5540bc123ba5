using System.Collections.Concurrent;
using System.Net;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Adapter.Service.Services;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Inputs;
using SOLRIRO.Markets.Application.Inputs.Interfaces;
using SOLRIRO.Markets.Application.ViewModels;
using SOLRIRO.Markets.Contracts.Inputs;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Application.Repositories;
using Xunit;

namespace FenvaRex.Tests;

public sealed class MarketsTests : IDisposable
{
    // The app's own file storage (the markets caches persist there), kept in a file of this test's own.

    // Answers every request by its path and records the request line and body.
    private sealed class Api : IDisposable
    {
        private readonly HttpListener _listener;
        public ConcurrentQueue<(string Url, string Body)> Requests { get; } = new();

        public Api(App app, Func<string, string, string> reply)
        {
            _listener = UserTests.ServeApi(app);
            _ = Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    var context = await _listener.GetContextAsync();
                    using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
                    var body = await reader.ReadToEndAsync();
                    Requests.Enqueue((WebUtility.UrlDecode(context.Request.RawUrl), body));
                    var bytes = Encoding.UTF8.GetBytes(reply(context.Request.Url!.AbsolutePath, body));
                    context.Response.ContentType = "application/json";
                    await context.Response.OutputStream.WriteAsync(bytes);
                    context.Response.Close();
                }
            });
        }

        public void Dispose() => _listener.Close();
    }

    private Api _api;

    public void Dispose() => _api?.Dispose();

    private static string Market(int id, string name, int weighting) => $"{{\"MarketId\":{id},\"Name\":\"{name}\",\"Weighting\":{weighting}}}";

    private static string Markets(params string[] markets) => $"{{\"MarketInformations\":[{string.Join(",", markets)}]}}";

    // The session start (initial call) with these interesting items; then the API answers by path.
    private Task<App> StartSession(string items, Func<string, string> reply) => StartSession(items, (path, _) => reply(path));

    private async Task<App> StartSession(string items, Func<string, string, string> reply)
    {
        var app = AppTests.StartApp();
        _api = new Api(app, (path, body) => path == "/v2/initialize"
            ? $"{{\"ClientAndTradingAccount\":{{\"AccountResult\":{UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]")}}}," +
              $"\"TranslationInterestingItems\":{{\"TranslationKeyValuePairs\":[{items}]}}}}"
            : reply(path, body));
        await app.Container.Resolve<InitialCallService>().Start("trader", "session-1");
        Assert.True(_api.Requests.TryDequeue(out _));
        return app;
    }

    private static string Item(string key, string value) => $"{{\"Key\":\"{key}\",\"Value\":\"{value}\"}}";

    private static string MaxAge(string hours) => hours == null ? "" : Item("Mobile_Market_Cache_Max_Age_In_Hours", hours);

    [Fact]
    public async Task Markets_by_id_are_fetched_for_the_client_account_once_then_read_from_the_cache()
    {
        var known = new Dictionary<int, string> { [401] = Market(401, "UK 100", 3), [402] = Market(402, "Wall Street", 9), [403] = Market(403, "Gold", 5) };
        var app = await StartSession(MaxAge("2"), (_, body) => Markets(JObject.Parse(body)["MarketIds"]!.Select(id => known[(int)id]).ToArray()));
        var markets = app.Container.Resolve<IMarketsRepository>();

        var found = await markets.GetMarketsByIds(new[] { new MarketId(401), new MarketId(402), new MarketId(401) });
        Assert.True(_api.Requests.TryDequeue(out var request));
        Assert.Equal("/tradingapi/v2/market/information", request.Url);
        var body = JObject.Parse(request.Body);
        Assert.Equal(new[] { 401, 402 }, body["MarketIds"]!.ToObject<int[]>());
        Assert.Equal(100, (int)body["ClientAccountId"]);
        Assert.Equal(new[] { "Wall Street", "UK 100" }, found.GetMarkets().Select(m => m.Name));

        Assert.Equal("Wall Street", (await markets.GetMarketById(new MarketId(402))).Name);
        found = await markets.GetMarketsByIds(new[] { new MarketId(401), new MarketId(403) });
        Assert.Equal(new[] { "Gold", "UK 100" }, found.GetMarkets().Select(m => m.Name));
        Assert.True(_api.Requests.TryDequeue(out request)); // only the market not yet cached is asked for
        Assert.Equal(new[] { 403 }, JObject.Parse(request.Body)["MarketIds"]!.ToObject<int[]>());
        Assert.Empty(_api.Requests);
    }

    [Theory]
    [InlineData(null, 1)] // no item: the 2 h default
    [InlineData("3", 1)]
    [InlineData("0", 2)] // a max age of 0 h: every read goes to the API
    public async Task Cached_markets_are_kept_for_the_max_age_the_interesting_items_set(string maxAgeInHours, int requests)
    {
        var app = await StartSession(MaxAge(maxAgeInHours), path => Markets(Market(401, "UK 100", 3)));
        var markets = app.Container.Resolve<IMarketsRepository>();

        await markets.GetMarketById(new MarketId(401));
        Assert.Equal("UK 100", (await markets.GetMarketById(new MarketId(401))).Name);

        Assert.Equal(requests, _api.Requests.Count);
    }

    [Fact]
    public async Task Market_search_asks_for_the_query_with_the_accounts_product_filters_and_caches_what_it_finds()
    {
        var app = await StartSession(MaxAge("2"), path => Markets(Market(401, "UK 100", 3), Market(402, "UK 100 Rolling", 8)));
        var markets = app.Container.Resolve<IMarketsRepository>();
        var settings = app.Container.Resolve<IFilterSettingsBuilder>().Build();

        var found = await markets.SearchMarkets(new MarketSearchForm("uk 100", settings));

        Assert.True(_api.Requests.TryDequeue(out var request));
        Assert.StartsWith("/tradingapi/v2/market/fullsearchwithtags?", request.Url);
        foreach (var part in new[] { "Query=uk 100", "MaxResults=150", "CfdProductType=True", "SpreadProductType=False", "ClientAccountId=100" })
            Assert.Contains(part, request.Url);
        Assert.Equal(new[] { 402, 401 }, found.GetMarkets().Select(m => (int)m.Id.Value));
        Assert.Equal("UK 100", (await markets.GetMarketById(new MarketId(401))).Name);
        Assert.Empty(_api.Requests);
    }

    [Fact]
    public async Task Markets_of_a_tag_are_cached_for_the_number_asked_and_fetched_again_for_more()
    {
        var app = await StartSession(MaxAge("2"), path => Markets(Market(401, "UK 100", 3), Market(402, "Wall Street", 9)));
        var markets = app.Container.Resolve<IMarketsRepository>();

        Assert.Equal(2, (await markets.GetMarketsByTagId(80, 20)).GetMarkets().Count);
        Assert.True(_api.Requests.TryDequeue(out var request));
        foreach (var part in new[] { "TagId=80", "MaxResults=20", "CfdProductType=True", "SpreadProductType=False", "ClientAccountId=100" })
            Assert.Contains(part, request.Url); // browsing offers every product the account can trade

        Assert.Equal(new[] { "Wall Street" }, (await markets.GetMarketsByTagId(80, 1)).GetMarkets().Select(m => m.Name));
        Assert.Empty(_api.Requests);

        await markets.GetMarketsByTagId(80, 50);
        Assert.True(_api.Requests.TryDequeue(out request));
        Assert.Contains("MaxResults=50", request.Url);
    }

    [Fact]
    public async Task Fx_conversion_rates_load_for_the_client_account_with_their_currencies_and_prices()
    {
        var app = await StartSession("", path => "{\"ConversionRateFxMarkets\":[" +
            "{\"FromCurrencyId\":6,\"ToCurrencyId\":1,\"MarketId\":400,\"Bid\":1.25,\"Offer\":1.26},{\"FromCurrencyId\":3,\"ToCurrencyId\":1,\"MarketId\":401,\"Bid\":1.1}]}");

        var rates = await app.Container.Resolve<IMarketsDetailsRepository>().GetFxConversionRates();

        Assert.True(_api.Requests.TryDequeue(out var request));
        Assert.Equal("/tradingapi/v2/market/conversionratefxmarkets?clientAccountId=100", request.Url);
        Assert.Equal(new[] { (6, 1, 400, (decimal?)1.25m, (decimal?)1.26m), (3, 1, 401, 1.1m, null) },
            rates.Select(r => (r.FromCurrencyId, r.ToCurrencyId, r.MarketId, r.Bid, r.Offer)));
        Assert.Equal((1.25m, 0.8m), (rates[0].GetConversionRateFromCurrency(Direction.Buy, 6), rates[0].GetConversionRateFromCurrency(Direction.Buy, 1)));
        Assert.False(rates[1].IsConversionRateAvailable(Direction.Sell));
    }

    [Fact]
    public async Task Search_filters_start_from_the_account_type_and_options_item_and_take_the_saved_choices()
    {
        var saved = JsonConvert.SerializeObject(new FilterSettingsConfig { [SearchFilters.Spread] = true });
        var app = await StartSession(Item("marketSearch_showFilterOptions", "True"),
            path => new JObject { ["ClientPreference"] = new JObject { ["Value"] = saved } }.ToString());
        var screen = app.Container.Resolve<SearchFilterSettingsViewModel>();
        var action = app.Container.Resolve<IInitializeSearchFilterSettingsAction>().AttachDataContext(screen);

        await action.ExecuteGuarded();

        Assert.True(_api.Requests.TryDequeue(out var request));
        Assert.StartsWith("/tradingapi/v2/clientPreference?", request.Url);
        Assert.Contains("SOLRIRO_filter_settings_config_key", request.Url);
        var filters = new[] { SearchFilters.CFDS, SearchFilters.Spread, SearchFilters.Options }
            .Select(f => (screen.Settings[f].Visible, screen.Settings[f].Available, screen.Settings[f].IsUsed));
        Assert.Equal(new[] { (false, true, false), (false, false, true), (true, true, false) }, filters);
    }
}
