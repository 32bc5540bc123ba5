// Stands in for the trading servers (the REST API and the streaming price server), for runs of the host and for tests alike.
// The REST API (ASP.NET Core minimal API) serves the routes the app's endpoint interfaces name for its jobs, with their DTOs' JSON
// written and read by Newtonsoft.Json with the settings of the app's Refit clients (RestClientFactory); every other route is 404.
// The streaming server speaks the line protocol of stubs/Lightstreamer. State lives in memory for the run, seeded from data.json.
// A request names its user by the "UserName" header (set by the sign-in's stand-in) or by the client or trading account it asks about.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenvaRex.Backend;

public sealed partial class Backend : IAsyncDisposable
{
    public const string UserHeader = "UserName";

    private static readonly JsonSerializer Json = JsonSerializer.Create(new JsonSerializerSettings());

    private readonly WebApplication _api;
    private readonly StreamServer _streaming;
    private readonly Timer _ticker;

    private Backend(WebApplication api, StreamServer streaming, Store store, TimeSpan tick)
    {
        _api = api;
        _streaming = streaming;
        Store = store;
        _ticker = new Timer(_ => store.MovePrices(), null, tick, tick);
    }

    public Store Store { get; }

    /// <summary>The REST API's bound address (FENVAREX_API_URL).</summary>
    public Uri ApiAddress => new(_api.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First());

    /// <summary>The streaming server's bound address (FENVAREX_STREAMING_URL).</summary>
    public string StreamingAddress => _streaming.Address;

    /// <summary>Starts both servers (port 0: any free port), seeded from the data file (default: data.json beside the program) with
    /// the API's bound address where the data names its host; prices move every <paramref name="tick"/> (default 1 s).</summary>
    public static async Task<Backend> Start(string apiUrl = "http://127.0.0.1:0", string streamingUrl = "http://127.0.0.1:0", string dataFile = null, TimeSpan? tick = null)
    {
        var seed = JsonConvert.DeserializeObject<Seed>(await File.ReadAllTextAsync(dataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json")));
        var store = new Store(seed);
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls(apiUrl);
        var api = builder.Build();
        MapRoutes(api, store);
        MapMockServerRoutes(api);
        await api.StartAsync();
        var backend = new Backend(api, new StreamServer(store, streamingUrl), store, tick ?? TimeSpan.FromSeconds(1));
        seed.PlaceHost(backend.ApiAddress);
        return backend;
    }

    /// <summary>Completes when the program is asked to stop (Ctrl+C, SIGTERM).</summary>
    public Task WaitForShutdown() => _api.WaitForShutdownAsync();

    public async ValueTask DisposeAsync()
    {
        await _ticker.DisposeAsync();
        await _streaming.DisposeAsync();
        await _api.StopAsync();
        await _api.DisposeAsync();
    }

    // ---- reading requests, writing replies ----

    /// <summary>The DTOs' JSON, but for their private alias properties (e.g. MarketInformation beside MarketInformations): the app reads
    /// either name into the same list, so a reply carries one.</summary>
    private sealed class PublicNames : Newtonsoft.Json.Serialization.DefaultContractResolver
    {
        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization serialization)
        {
            var property = base.CreateProperty(member, serialization);
            if (member is System.Reflection.PropertyInfo { GetMethod.IsPublic: false })
                property.ShouldSerialize = _ => false;
            return property;
        }
    }

    private static readonly JsonSerializerSettings ReplySettings = new() { ContractResolver = new PublicNames() };

    private static IResult Reply(object value) => Results.Content(JsonConvert.SerializeObject(value, ReplySettings), "application/json");

    /// <summary>The body as T: JSON, or form fields (Refit's URL-encoded bodies).</summary>
    private static async Task<T> Body<T>(HttpRequest request)
    {
        if (request.HasFormContentType)
            return Fields((await request.ReadFormAsync()).ToDictionary(f => f.Key, f => f.Value.ToArray())).ToObject<T>(Json);
        using var reader = new StreamReader(request.Body);
        return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
    }

    /// <summary>The query as T (Refit flattens a request object into query fields; names match case-insensitively).</summary>
    private static T Query<T>(HttpRequest request) =>
        Fields(request.Query.ToDictionary(q => q.Key, q => q.Value.ToArray())).ToObject<T>(Json);

    private static JObject Fields(Dictionary<string, string[]> fields)
    {
        var json = new JObject();
        foreach (var (key, values) in fields)
            json[key] = values.Length == 1 ? new JValue(values[0]) : new JArray(values.Cast<object>().ToArray());
        return json;
    }

    private static int? IntQuery(HttpRequest request, string name) =>
        request.Query.FirstOrDefault(q => string.Equals(q.Key, name, StringComparison.OrdinalIgnoreCase)).Value is { Count: > 0 } value && int.TryParse(value[0], out var number)
            ? number
            : null;

    /// <summary>The client account a request is about: the signed-in user's (UserName header) or the one its account id names.</summary>
    private static Store.Account AccountOf(HttpRequest request, Store store, int? clientAccountId = null, int? tradingAccountId = null)
    {
        clientAccountId ??= IntQuery(request, "clientAccountId");
        tradingAccountId ??= IntQuery(request, "tradingAccountId");
        var user = store.FindUser(request.Headers[UserHeader].ToString());
        var account = clientAccountId is > 0 ? store.FindAccount(clientAccountId.Value)
            : tradingAccountId is > 0 ? store.AccountOfTradingAccount(tradingAccountId.Value)
            : user == null ? null : store.AccountOf(user);
        if (account == null || (user != null && account.User != user))
            throw new UnauthorizedAccessException("no such account for this user");
        return account;
    }
}
