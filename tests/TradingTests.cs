using System.Net;
using System.Net.Sockets;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;
using SOLRIRO.User.Application.Models;
using SOLRIRO.User.Contracts.Models;
using Xunit;

namespace FenvaRex.Tests;

public class TradingTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    // As after sign-in: the user of client account `accountId` is the current user.
    private static void SignIn(App app, int accountId)
    {
        var user = app.Container.Resolve<IUserFactory>().Create();
        user.Authenticate("user1", "session1", false);
        var account = new ClientAccount("G", 1, accountId, 1, "GBP", 1, 1, false, false, 1, null);
        user.FillWithAccountDetails(new UserAccountInformation("user1", null, false, null, null, null, new List<IUserAccountInformation>(),
            new List<IClientAccount> { account }, null, null, null, null, null, null), false, false, VenueType.Default);
        app.Container.Resolve<IUserRepository>().SetUser(user);
    }

    private sealed class StreamingServer : IAsyncDisposable
    {
        private readonly TcpListener _server = new(IPAddress.Loopback, 0);
        private TcpClient _connection;
        private StreamReader _reader;
        private StreamWriter _writer;

        public StreamingServer(App app)
        {
            _server.Start();
            Client = app.Container.Resolve<IStreamingClient>();
            app.Container.Resolve<IStreamingClientSettings>().ReplaceSettings(
                new StreamingSettings($"http://127.0.0.1:{((IPEndPoint)_server.LocalEndpoint).Port}", "user1", "session1", null));
            Client.Initialize();
        }

        public IStreamingClient Client { get; }

        public async Task<string[]> ReadLine()
        {
            if (_connection == null)
            {
                _connection = await _server.AcceptTcpClientAsync().WaitAsync(Wait);
                _reader = new StreamReader(_connection.GetStream());
                _writer = new StreamWriter(_connection.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                Assert.Equal("CONNECT", (await ReadLine())[0]);
            }

            return (await _reader.ReadLineAsync().WaitAsync(Wait)).Split('\t');
        }

        public Task Send(params string[] fields) => _writer.WriteLineAsync(string.Join('\t', fields));

        public ValueTask DisposeAsync()
        {
            Client.Dispose();
            _connection?.Dispose();
            _server.Stop();
            return ValueTask.CompletedTask;
        }
    }

    [Fact]
    public async Task Margin_observer_streams_each_orders_margin_of_the_current_account_until_caches_are_cleared()
    {
        var app = AppTests.StartApp();
        SignIn(app, 9);
        await using var server = new StreamingServer(app);
        var observer = app.Container.Resolve<ITradeMarginObserver>();

        observer.StartSubscription();
        observer.StartSubscription();
        var sub = await server.ReadLine();
        Assert.Equal(("SUB", "RAW", "TRADEMARGIN", "ID.9"), (sub[0], sub[2], sub[3], sub[4]));
        Assert.Contains("OTEConverted", sub[5].Split(' '));

        var first = new TaskCompletionSource<TradeMarginChange>(TaskCreationOptions.RunContinuationsAsynchronously);
        using var _ = observer.GetTradeMarginObservable(11).Subscribe(c => first.TrySetResult(c));
        await server.Send("U", "TRADEMARGIN", "ID.9", "OrderId=12", "MarketId=401", "MarginRequirementConverted=7", "OTEConverted=1");
        await server.Send("U", "TRADEMARGIN", "ID.9", "OrderId=11", "MarketId=400", "MarginRequirementConverted=125.5", "OTEConverted=-3.25");
        var change = await first.Task.WaitAsync(Wait);
        Assert.Equal((11L, 400, 125.5m, -3.25m), (change.OrderId, change.MarketId, change.MarginRequirementConverted, change.OTEConverted));

        // A screen opened later gets the order's last margin at once.
        var late = new TaskCompletionSource<TradeMarginChange>(TaskCreationOptions.RunContinuationsAsynchronously);
        using var __ = observer.GetTradeMarginObservable(12).Subscribe(c => late.TrySetResult(c));
        Assert.Equal(7m, (await late.Task.WaitAsync(Wait)).MarginRequirementConverted);

        app.Container.Resolve<IClearCachesService>().Clear();
        Assert.Equal(new[] { "UNSUB", sub[1] }, await server.ReadLine());
    }
}
