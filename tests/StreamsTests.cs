using System.Collections.Concurrent;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json.Linq;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.Watchlists.Application.Messages;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Contracts;
using Xunit;

namespace FenvaRex.Tests;

public class StreamsTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    // The device's analytics sink and the app's local storage, kept in memory.
    private sealed class Tracker : IAnalyticsTracker
    {
        public ConcurrentQueue<string> Events { get; } = new();
        public void TrackEvent(string eventName, IReadOnlyDictionary<string, string> attributes) => Events.Enqueue(eventName);
    }

    private sealed class MemoryStorage : IStorage
    {
        private readonly ConcurrentDictionary<string, object> _values = new();
        public T GetValueOrDefault<T>(string key, T defaultValue = default) => _values.TryGetValue(key, out var v) ? (T)v : defaultValue;
        public void AddOrUpdateValue<T>(string key, T value) => _values[key] = value;
        public void Set<T>(string key, T value) => _values[key] = value;
        public void Store<T>(string key, T value) => _values[key] = value;
        public void StoreBool(string key, bool value) => _values[key] = value;
    }

    // The API server after sign-in: answers every request by its route and keeps what was asked.
    private sealed class Api : IDisposable
    {
        private readonly HttpListener _listener;
        public ConcurrentQueue<(string Method, string Path, JObject Body)> Requests { get; } = new();
        public string Watchlists { get; set; } = "[]";
        private const int NewWatchlistId = 90;
        public bool Deleted { get; set; } = true;

        private Api(HttpListener listener) => _listener = listener;

        public static async Task<(App App, Api Api)> Start()
        {
            var app = AppTests.StartApp();
            app.Container.RegisterInstance<IAnalyticsTracker>(new Tracker());
            app.Container.RegisterInstance<IStorage>(new MemoryStorage());
            var listener = UserTests.ServeApi(app);
            await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));
            var api = new Api(listener);
            _ = api.Serve();
            return (app, api);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
                var text = await reader.ReadToEndAsync();
                var body = text.Length > 0 ? JObject.Parse(text) : new JObject();
                var query = System.Web.HttpUtility.ParseQueryString(context.Request.Url!.Query);
                foreach (var key in query.AllKeys) body[key!] = query[key];
                var path = context.Request.Url!.AbsolutePath;
                Requests.Enqueue((context.Request.HttpMethod, path, body));
                var reply = path switch
                {
                    "/tradingapi/v2/watchlists/list" => $"{{\"ClientAccountId\":100,\"ClientAccountWatchlists\":{Watchlists}}}",
                    "/tradingapi/v2/watchlists/save" => $"{{\"WatchlistId\":{((int?)body["Watchlist"]?["WatchlistId"] is > 0 and var id ? id : NewWatchlistId)}}}",
                    "/tradingapi/v2/watchlists" => $"{{\"Deleted\":{(Deleted ? "true" : "false")}}}",
                    "/tradingapi/v2/market/information" => "{\"MarketInformations\":[" + string.Join(",", body["MarketIds"]!.Select(m =>
                        $"{{\"MarketId\":{m},\"Name\":\"M{m}\",\"PriceDecimalPlaces\":2,\"Prices\":{{\"BidPrice\":{m}.25,\"OfferPrice\":{m}.75,\"MarketState\":1}}}}")) + "]}",
                    _ => "{}"
                };
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        }

        public (string Method, string Path, JObject Body)[] Take()
        {
            var taken = new List<(string, string, JObject)>();
            while (Requests.TryDequeue(out var r)) taken.Add(r);
            return taken.ToArray();
        }

        public void Dispose() => _listener.Close();
    }

    private static string Watchlist(int id, string name, int order, params (int Market, int Order)[] items) =>
        $"{{\"WatchlistId\":{id},\"WatchlistDescription\":\"{name}\",\"DisplayOrder\":{order},\"Items\":[" +
        string.Join(",", items.Select(i => $"{{\"WatchlistId\":{id},\"MarketId\":{i.Market},\"DisplayOrder\":{i.Order}}}")) + "]}";

    private static List<T> Collect<T>(App app) where T : MvxMessage
    {
        var messages = new List<T>();
        app.Container.Resolve<IMvxMessenger>().Subscribe<T>(messages.Add, MvxReference.Strong);
        return messages;
    }

    private static IEnumerable<(int, int)> Items(JObject save) =>
        save["Watchlist"]!["Items"]!.Select(i => ((int)i["MarketId"], (int)i["DisplayOrder"]));

    [Fact]
    public async Task Watchlists_screen_loads_the_accounts_watchlists_in_display_order_with_their_markets()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        api.Watchlists = $"[{Watchlist(2, "FX", 1, (402, 0))},{Watchlist(1, "Main", 0, (401, 1), (400, 0))},{Watchlist(3, "Empty", 2)}]";
        var service = app.Container.Resolve<IWatchlistsService>();

        var watchlists = await service.GetAll(CancellationToken.None, true);

        Assert.Equal(new[] { (1, "Main"), (2, "FX"), (3, "Empty") }, watchlists.Select(w => (w.Id, w.Name)));
        var main = (SOLRIRO.Watchlists.Application.Models.Watchlist)watchlists[0];
        Assert.Equal(new[] { (400, 0, "M400"), (401, 1, "M401") },
            main.Markets.Select(m => ((int)m.MarketId, m.DisplayOrder, m.Market.Name)).OrderBy(m => m.Item2));
        Assert.True(main.HasMarket(new MarketId(401)));
        var requests = api.Take();
        Assert.Equal("/tradingapi/v2/watchlists/list", requests[0].Path);
        Assert.True((bool)requests[0].Body["IncludeItems"]);

        Assert.Equal(3, (await service.GetAll(CancellationToken.None)).Count); // cached until refreshed
        Assert.Empty(api.Take());
    }

    [Fact]
    public async Task Creating_a_watchlist_with_a_market_saves_both_and_announces_where_the_new_watchlist_sits()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        api.Watchlists = $"[{Watchlist(1, "Main", 1)}]";
        var created = Collect<WatchlistsCollectionImmediateChangedMessage>(app);
        var service = app.Container.Resolve<IWatchlistsService>();

        api.Watchlists = $"[{Watchlist(1, "Main", 1)},{Watchlist(90, "Metals", 0)}]";
        var id = await service.CreateWatchlistWithMarket("Metals", 401, CancellationToken.None);

        Assert.Equal(90, id);
        var saves = api.Take().Where(r => r.Path == "/tradingapi/v2/watchlists/save").Select(r => r.Body).ToArray();
        Assert.Equal(2, saves.Length);
        Assert.Equal(("Metals", 0), ((string)saves[0]["Watchlist"]!["WatchlistDescription"], (int)saves[0]["Watchlist"]!["WatchlistId"]));
        Assert.Equal((90, "Metals"), ((int)saves[1]["Watchlist"]!["WatchlistId"], (string)saves[1]["Watchlist"]!["WatchlistDescription"]));
        Assert.Equal(new[] { (401, 0) }, Items(saves[1]));
        var message = Assert.Single(created);
        Assert.Equal((ImmediateChangeType.CreateWatchlist, 0), (message.Type, message.ChangedIndex));
        Assert.Equal(new[] { 90, 1 }, message.Watchlists.Select(w => w.Id));
    }

    [Fact]
    public async Task Renaming_a_watchlist_saves_the_new_name_and_tells_the_screens()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        api.Watchlists = $"[{Watchlist(1, "Main", 0, (401, 0))}]";
        var renamed = Collect<WatchlistRenamedMessage>(app);
        var service = app.Container.Resolve<IWatchlistsService>();
        await service.GetAll(CancellationToken.None, true);
        api.Take();

        await service.RenameWatchlist(1, "Shares", CancellationToken.None);
        await service.RenameWatchlist(7, "Unknown", CancellationToken.None);

        var save = Assert.Single(api.Take()).Body["Watchlist"]!;
        Assert.Equal((1, "Shares"), ((int)save["WatchlistId"], (string)save["WatchlistDescription"]));
        Assert.Equal(new[] { (401, 0) }, Items(new JObject { ["Watchlist"] = save }));
        Assert.Equal((1, "Shares"), (Assert.Single(renamed).WatchlistId, renamed[0].NewName));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task Deleting_a_watchlist_announces_it_only_when_the_server_deleted_it(bool deleted)
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        api.Watchlists = $"[{Watchlist(1, "Main", 0)},{Watchlist(2, "FX", 1)}]";
        api.Deleted = deleted;
        var removed = Collect<WatchlistsCollectionImmediateChangedMessage>(app);
        var gone = Collect<WatchlistDeletedMessage>(app);
        var service = app.Container.Resolve<IWatchlistsService>();
        await service.GetAll(CancellationToken.None, true);
        api.Take();

        Assert.Equal(deleted, await service.DeleteWatchlist(2, CancellationToken.None));

        var delete = Assert.Single(api.Take());
        Assert.Equal(("DELETE", "/tradingapi/v2/watchlists", 2), (delete.Method, delete.Path, (int)delete.Body["WatchlistId"]));
        Assert.Equal(deleted ? new[] { (ImmediateChangeType.RemoveWatchlist, 1) } : Array.Empty<(ImmediateChangeType, int)>(),
            removed.Select(m => (m.Type, m.ChangedIndex)));
        Assert.Equal(deleted ? new[] { 2 } : Array.Empty<int>(), gone.Select(m => m.WatchlistId));
    }

    [Fact]
    public async Task Add_to_watchlists_saves_only_the_watchlists_that_changed_and_tells_if_the_market_is_still_watched()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        api.Watchlists = $"[{Watchlist(1, "Main", 0, (400, 0))},{Watchlist(2, "FX", 1, (401, 0))},{Watchlist(3, "Other", 2)}]";
        var changed = Collect<MarketOnWatchlistChangedMessage>(app);
        var service = app.Container.Resolve<IWatchlistsService>();
        await service.GetAll(CancellationToken.None, true);
        api.Take();

        await service.RearrangeMarketInWatchlists(401, new[] { 1, 2 }, new[] { 2, 3 }, CancellationToken.None);
        await service.RearrangeMarketInWatchlists(401, Array.Empty<int>(), new[] { 1 }, CancellationToken.None);

        var saves = api.Take().Where(r => r.Path == "/tradingapi/v2/watchlists/save")
            .Select(r => $"{r.Body["Watchlist"]!["WatchlistId"]}:" + string.Join(",", Items(r.Body).Select(i => $"{i.Item1}/{i.Item2}")));
        Assert.Equal(new[] { "1:400/0,401/1", "2:", "1:400/0" }, saves);
        Assert.Equal(new[] { (401, true), (401, false) }, changed.Select(m => ((int)m.Market.Id, m.IsOnWatchlist)));
    }

    [Fact]
    public async Task Reordering_watchlists_saves_the_moved_ones_and_republishes_the_list_in_the_new_order()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        api.Watchlists = $"[{Watchlist(1, "Main", 0)},{Watchlist(2, "FX", 1)},{Watchlist(3, "Other", 2)}]";
        var updated = Collect<WatchlistsCollectionImmediateChangedMessage>(app);
        var service = app.Container.Resolve<IWatchlistsService>();
        await service.GetAll(CancellationToken.None, true);
        api.Take();

        await service.ReorderAllWatchlists(new Dictionary<int, int> { [1] = 2, [2] = 1, [3] = 0 }, CancellationToken.None);

        Assert.Equal(new[] { (1, 2), (3, 0) }, api.Take().Select(r => ((int)r.Body["Watchlist"]!["WatchlistId"], (int)r.Body["Watchlist"]!["DisplayOrder"])));
        var message = Assert.Single(updated);
        Assert.Equal(ImmediateChangeType.UpdatedAllWatchlists, message.Type);
        Assert.Equal(new[] { 3, 2, 1 }, message.Watchlists.Select(w => w.Id));
        Assert.Equal(new[] { 3, 2, 1 }, (await service.GetAll(CancellationToken.None)).Select(w => w.Id));
    }

    [Fact]
    public async Task Reordering_a_watchlists_markets_saves_their_new_display_order()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        api.Watchlists = $"[{Watchlist(1, "Main", 0, (400, 0), (401, 1), (402, 2))}]";
        var service = app.Container.Resolve<IWatchlistsService>();
        await service.GetAll(CancellationToken.None, true);
        api.Take();

        await service.ReorderWatchlistMarkets(1, new Dictionary<int, int> { [402] = 0, [400] = 2 }, CancellationToken.None);

        Assert.Equal(new[] { (400, 2), (401, 1), (402, 0) }, Items(Assert.Single(api.Take()).Body).OrderBy(i => i.Item1));
    }

    [Fact]
    public async Task Market_price_is_read_from_the_loaded_market_information_and_replaced_by_streamed_prices()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        var prices = app.Container.Resolve<ICachedMarketPricesProvider>();
        Assert.Null(prices.GetPriceByMarketId(new MarketId(401)));

        await app.Container.Resolve<SOLRIRO.Markets.Contracts.Repositories.IMarketsRepository>().GetMarketById(new MarketId(401));
        var loaded = prices.GetPriceByMarketId(new MarketId(401));
        Assert.Equal((401.25m, 401.75m, MarketState.TradableAndFast), (loaded.BidPrice, loaded.OfferPrice, loaded.MarketState));

        prices.UpdatePriceByMarketId(new MarketId(401), 5, new PricesDTO { BidPrice = 402m, OfferPrice = 403m, MarketState = MarketState.Close });
        prices.UpdatePriceByMarketId(new MarketId(999), 5, new PricesDTO { BidPrice = 1m });

        Assert.Equal((402m, 403m, MarketState.Close), (prices.GetPriceByMarketId(new MarketId(401)).BidPrice,
            prices.GetPriceByMarketId(new MarketId(401)).OfferPrice, prices.GetPriceByMarketId(new MarketId(401)).MarketState));
        Assert.Null(prices.GetPriceByMarketId(new MarketId(999)));
    }

    [Fact]
    public async Task Confirmation_margin_is_the_sum_of_the_streamed_margin_requirements_of_its_positions()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        await using var server = new TradingTests.StreamingServer(app);
        var observer = app.Container.Resolve<IMarginObserver>();
        var decimals = app.Container.Resolve<IFormattedDecimalFactory>();
        IPosition Position(long orderId) => app.Container.Resolve<IPositionFactory>().Create(null, OrderV2Type.Market, orderId,
            decimals.Create(1m, 0), decimals.CreatePrice(100m, 2, null), decimals.CreatePrice(100m, 2, null), Direction.Buy, Direction.Buy,
            new DateTime(2024, 1, 1), null, null, false, FenvaRex.Domain.Enums.PositionMethod.OneWay);

        Assert.Equal(0m, (await observer.GetMarginObservable(Array.Empty<IPosition>()).FirstAsync().ToTask().WaitAsync(Wait)).Value);

        var margins = new BlockingCollection<decimal>();
        using var subscription = observer.GetMarginObservable(new[] { Position(11), Position(12), Position(11) }).Subscribe(m => margins.Add(m.Value));
        var sub = await server.ReadLine();
        Assert.Equal(("SUB", "TRADEMARGIN", "ID.100"), (sub[0], sub[3], sub[4]));
        await server.Send("U", "TRADEMARGIN", "ID.100", "OrderId=11", "MarketId=400", "MarginRequirementConverted=100.5", "OTEConverted=0");
        await server.Send("U", "TRADEMARGIN", "ID.100", "OrderId=13", "MarketId=400", "MarginRequirementConverted=1000", "OTEConverted=0");
        await server.Send("U", "TRADEMARGIN", "ID.100", "OrderId=12", "MarketId=400", "MarginRequirementConverted=20", "OTEConverted=0");
        Assert.True(margins.TryTake(out var first, Wait));
        await server.Send("U", "TRADEMARGIN", "ID.100", "OrderId=11", "MarketId=400", "MarginRequirementConverted=50", "OTEConverted=0");
        Assert.True(margins.TryTake(out var second, Wait));

        Assert.Equal((120.5m, 70m), (first, second));
    }
}
