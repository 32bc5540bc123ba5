/*
 * Tests of the app's mock mode. Each test starts the app with the mocks environment variable set.
 * It then checks that data comes either from the mock templates or from responses that the mock
 * server endpoint was told to return. The first test points the REST settings at a loopback port
 * with no listener, so the data it asserts on cannot have come over the network. The other two
 * start the backend and tell the mock server an endpoint response or a streaming update. They then
 * check what the repositories and endpoints return, and the third shows that mocking V2 orders and
 * simulated orders depends on the flags given to Initialize.
 */
using System.Net;
using System.Net.Sockets;
using DryIoc;
using FenvaRex.Domain.Adapter.Service.Services;
using FenvaRex.Mobile.Core;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Core.Settings;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using SOLRIRO.FenvaRex.Mocks.Common.Models;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Enums;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Mocks.AppIntegration.Configuration.IoC;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;
using SOLRIRO.Mocks.DataProviders.Factories;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.Watchlists.Application.Repositories;
using Xunit;

namespace FenvaRex.Tests;

public class MocksTests
{
    /// <summary>
    /// Upper bound for polling until the streamed alert update has taken effect; the loop checks
    /// every 100 ms.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

    /// <summary>Starts the app in mock mode (FENVAREX_MOCKS=true).</summary>
    private static App StartMocked()
    {
        // The variable is present only while StartApp runs. The finally clears it even if the
        // start throws, so apps started later in the same process come up without mocks.
        Environment.SetEnvironmentVariable(MocksModuleStartup.MocksVariable, "true");
        try
        {
            return AppTests.StartApp();
        }
        finally
        {
            Environment.SetEnvironmentVariable(MocksModuleStartup.MocksVariable, null);
        }
    }

    /// <summary>A loopback address where nothing listens.</summary>
    private static Uri NoServer()
    {
        // Port 0 makes the OS pick a free port. Stopping the listener releases it, so the returned
        // address names a loopback port where nothing is listening.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return new Uri($"http://127.0.0.1:{port}");
    }

    /// <summary>
    /// Turns a placement into one comparable string: the response's Reason, null when the response
    /// is null, or the exception's message when placing throws. A test can then assert on the
    /// outcome whether the unmocked call fails or succeeds.
    /// </summary>
    private static async Task<string> ReasonOrError(Func<Task<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiPlaceOrderResponseDTO>> place)
    {
        try
        {
            return (await place())?.Reason;
        }
        catch (Exception e)
        {
            return e.Message;
        }
    }

    /// <summary>
    /// Wraps the content in a MockedApiResponse with status OK and serializes it to JSON, the form
    /// SetEndpointResponse takes in its Response field.
    /// </summary>
    private static string Told(object content) => JsonConvert.SerializeObject(new MockedApiResponse<object> { StatusCode = HttpStatusCode.OK, Content = content });

    [Fact]
    public async Task With_mocks_on_sign_in_chart_layouts_markets_watchlists_and_alerts_come_from_the_templates_without_a_server()
    {
        var app = StartMocked();
        // Registered after start, so the REST settings resolved from here on point at the
        // listener-free port.
        app.Container.RegisterInstance<IRestApiSettings>(new BackendStartTests.LoopbackApi(NoServer()));
        app.Container.RegisterInstance(AppTests.Fake.Of<FenvaRex.Domain.Repositories.Interfaces.IThemeRepository>());

        // Signs in with the "cfd" username; the mocked sign-in data gives client account 100.
        var user = await app.Container.Resolve<InitialCallService>().Start("cfd", "s1");

        Assert.Equal(100, user.CurrentClientAccountId);
        await app.Container.Resolve<FenvaRex.Mobile.Core.Services.Charts.Interfaces.IChartSettingsService>().CacheChartSettingsAfterLogin(); // the charts' layouts (none saved)
        var markets = await app.Container.Resolve<IMarketsRepository>().GetPopularMarkets(5);
        // Ids are sorted before comparing, so the order in which the repository lists the popular
        // markets does not matter.
        Assert.Equal(new[] { 407, 408 }, markets.GetMarkets().Select(m => (int)m.Id.Value).OrderBy(id => id));
        Assert.Equal(new[] { "Popular" }, (await app.Container.Resolve<FenvaRex.Domain.Repositories.Interfaces.ITagsRepository>().GetTags()).Select(t => t.Name)); // the markets tab's tags
        var watchlists = await app.Container.Resolve<IWatchlistsRepository>().GetAll(CancellationToken.None, true);
        Assert.Equal(new[] { (1001, "FX") }, watchlists.Select(w => (w.Id, w.Name)));
        var alerts = await app.Container.Resolve<IPriceAlertPool>().GetAll();
        Assert.Equal(new[] { (1, 407) }, alerts.Select(a => (a.AlertId, (int)a.Market.Id.Value)));
    }

    [Fact]
    public async Task The_mock_server_replays_the_response_and_the_streaming_update_it_is_told()
    {
        var app = StartMocked();
        await using var backend = await BackendStartTests.StartBackend(app);
        var mockServer = app.Container.Resolve<IFenvaRexService>().GetEndpoint<IMockServerEndpoint>();
        // The watchlist response is told before sign-in. The watchlists read afterwards show the
        // told id 7 and description "Told" rather than the template's 1001/"FX".
        await mockServer.SetEndpointResponse(new SetEndpointResponseRequest
        {
            ApiServiceName = "IWatchlistEndpoint", EndpointName = "GetWatchlists",
            Response = Told(new { ClientAccountId = 100, ClientAccountWatchlists = new[] { new { WatchlistId = 7, WatchlistDescription = "Told" } } })
        });
        await app.Container.Resolve<InitialCallService>().Start("cfd", "s1");

        var watchlists = await app.Container.Resolve<IWatchlistsRepository>().GetAll(CancellationToken.None, true);
        Assert.Equal(new[] { (7, "Told") }, watchlists.Select(w => (w.Id, w.Name)));

        var alerts = await app.Container.Resolve<IPriceAlertPool>().GetAll();
        Assert.Equal(new[] { 1 }, alerts.Select(a => a.AlertId));
        // A triggered state for alert 1 on market 407, the alert the templates created for account
        // 100.
        var triggered = new PriceAlertDTO { AlertId = 1, MarketId = 407, FillRate = 1.25m, ClientAccountId = 100, AlertState = AlertState.Triggered, CreateDate = new DateTime(2026, 1, 1) };
        // The factory builds a streaming request for the price-alerts adapter from the DTO. The
        // mock server then replays it to the app's stream.
        await mockServer.SetLightstreamerResponse(new MockServerEndpointFactory().CreateLightstreamerResponseRequest(LightstreamerAdapter.PriceAlerts, triggered));
        // The same alerts collection returned by GetAll is polled until it empties or the deadline
        // passes. The final assertion shows that the triggered alert is removed from that
        // collection.
        var deadline = DateTime.UtcNow + Wait;
        while (alerts.Any() && DateTime.UtcNow < deadline) await Task.Delay(100);
        Assert.Empty(alerts);
    }

    [Fact]
    public async Task V2_orders_and_simulated_orders_are_mocked_only_when_initialize_asks_for_it()
    {
        var app = StartMocked();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        var mockServer = app.Container.Resolve<IFenvaRexService>().GetEndpoint<IMockServerEndpoint>();
        await mockServer.SetEndpointResponse(new SetEndpointResponseRequest
            { ApiServiceName = "ITradesAndOrdersEndpoint", EndpointName = "GetOrdersV2", Response = Told(new[] { new { OrderId = 77 } }) });
        await mockServer.SetEndpointResponse(new SetEndpointResponseRequest
            { ApiServiceName = "ITradesAndOrdersEndpoint", EndpointName = "PlaceOrder", Response = Told(new { Reason = "told" }) });
        var mocks = app.Container.Resolve<IMockApiAndLsService>();
        var endpoint = app.Container.Resolve<ITradesAndOrdersEndpoint>();

        // With the second flag false, GetOrdersV2 is not answered from the mocks, so the told
        // order 77 does not appear.
        mocks.Initialize(false, false, false);
        Assert.DoesNotContain(await endpoint.GetOrdersV2(100), o => o.OrderId == 77);

        // With the second flag true, GetOrdersV2 and a non-simulated PlaceOrder both return the
        // told responses.
        mocks.Initialize(false, true, false);
        Assert.Equal(new[] { 77 }, (await endpoint.GetOrdersV2(100)).Select(o => o.OrderId));
        Assert.Equal("told", (await endpoint.PlaceOrder(new OrderV2RequestDTO())).Reason);
        // A simulated placement is still not mocked while the third flag is false. ReasonOrError
        // covers both a failing call and a different reason.
        Assert.NotEqual("told", await ReasonOrError(() => endpoint.PlaceOrder(new OrderV2RequestDTO { Simulation = true })));

        // The third flag also routes simulated placements to the told PlaceOrder response.
        mocks.Initialize(false, true, true);
        Assert.Equal("told", (await endpoint.PlaceOrder(new OrderV2RequestDTO { Simulation = true })).Reason);
    }
}
