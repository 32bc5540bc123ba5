using System.Net;
using System.Net.Sockets;
using System.Text;
using com.lightstreamer.client;
using DryIoc;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;
using System.Timers;
using Xunit;

namespace FenvaRex.Tests;

public class StreamingTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task PriceSubscriptionThroughTheAppsFactoryGetsTheMappedPriceFromTheStreamingServer()
    {
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        var port = ((IPEndPoint)server.LocalEndpoint).Port;
        var app = AppTests.StartApp();
        var client = app.Container.Resolve<IStreamingClient>();
        try
        {
            var settings = app.Container.Resolve<IStreamingClientSettings>();
            Assert.Same(client, settings);
            Assert.StartsWith("http://127.0.0.1:", settings.ServerAddresses);

            // As after sign-in: the session's credentials, then the client may connect.
            settings.ReplaceSettings(new StreamingSettings($"http://127.0.0.1:{port}", "user1", "session1", null));
            client.Initialize();
            var received = new TaskCompletionSource<PriceDTO>(TaskCreationOptions.RunContinuationsAsynchronously);
            var subscription = app.Container.Resolve<IPriceLsTableSubscriptionDataFactory>().Create(400, p => received.TrySetResult(p));
            client.AddSubscription(subscription);

            using var connection = await server.AcceptTcpClientAsync().WaitAsync(Wait);
            var stream = connection.GetStream();
            using var reader = new StreamReader(stream);
            await using var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            Assert.Equal(new[] { "CONNECT", "", "user1", "session1", "30000" }, (await reader.ReadLineAsync().WaitAsync(Wait)).Split('\t'));
            var sub = (await reader.ReadLineAsync().WaitAsync(Wait)).Split('\t');
            Assert.Equal(new[] { "SUB", "MERGE", "PRICES", "ID.400", "Row_Update_Version Bid Change Direction High Low MarketId Offer Price TickDate Delta ImpliedVolatility MktState", "yes" }, sub.Where((_, i) => i != 1));

            await writer.WriteLineAsync("S\tPRICES\tID.400\tRow_Update_Version=7\tBid=1.2345\tChange=-0.01\tDirection=1\tHigh=1.3\tLow=1.2\tMarketId=400" +
                                        "\tOffer=1.2351\tPrice=1.2348\tTickDate=/Date(1700000000000)/\tDelta=0\tImpliedVolatility=0\tMktState=4");
            var price = await received.Task.WaitAsync(Wait);

            Assert.Equal(400, price.MarketId);
            Assert.Equal(7, price.AuditId);
            Assert.Equal(1.2345m, price.Bid);
            Assert.Equal(1.2351m, price.Offer);
            Assert.Equal(-0.01m, price.Change);
            Assert.Equal(DirectionType.Up, price.Direction);
            Assert.Equal(MktState.Close, price.MktState);
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20), price.TickDate);

            client.RemoveSubscription(subscription);
            Assert.Equal($"UNSUB\t{sub[1]}", await reader.ReadLineAsync().WaitAsync(Wait));
        }
        finally
        {
            client.Dispose();
            server.Stop();
        }
    }

    private class ManualCycle : IUpdatesProcessor
    {
        public event ElapsedEventHandler UpdatesProcessingCycle;
        public TimeSpan UpdatesProcessingInterval { get; set; }
        public void Run() => UpdatesProcessingCycle?.Invoke(this, null);
    }

    [Fact]
    public void PositionUpdatesAreKeptPerPositionIdUntilTheNextCycleAndMappedByFieldPosition()
    {
        var cycle = new ManualCycle();
        var delivered = new List<PositionV2DTO>();
        var listener = new PositionsV2Listener(delivered.Add, updatesProcessor: cycle);
        var fields = listener.Schema.Split(' ');
        ItemUpdate Update(string positionId, string quantity) =>
            new("ID.9", 1, false, fields, fields.Select(f => f switch
            {
                "position_id" => positionId, "quantity" => quantity, "direction_id" => "1", "market_id" => "400", "client_account_id" => "9",
                _ => null
            }).ToArray());

        listener.onItemUpdate(Update("11", "1"));
        cycle.Run();
        Assert.Empty(delivered);

        listener.StartUpdates();
        listener.onItemUpdate(Update("11", "2"));
        listener.onItemUpdate(Update("12", "5"));
        listener.onItemUpdate(Update("11", "3"));
        cycle.Run();
        cycle.Run();

        Assert.Equal(new[] { (11L, 3m), (12L, 5m) }, delivered.Select(p => (p.PositionId, p.Quantity.Value)).OrderBy(p => p.PositionId));
        Assert.All(delivered, p => Assert.Equal((400, 9, OrderDirectionType.Buy), (p.MarketId, p.ClientAccountId, p.DirectionId)));
    }
}
