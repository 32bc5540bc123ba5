using System.Net;
using System.Net.Sockets;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Subscriptions.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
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

    internal sealed class StreamingServer : IAsyncDisposable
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

    [Fact]
    public async Task Trade_simulation_results_stream_for_the_current_account_while_the_ticket_listens()
    {
        var app = AppTests.StartApp();
        await using var server = new StreamingServer(app);
        var factory = app.Container.Resolve<IOrdersSimulatedV2SubscriptionFactory>();
        EventHandler<OrderSimulatedV2Change> none = (_, _) => { };
        factory.Create().ValueChanged += none; // no user loaded yet: nothing to subscribe to
        SignIn(app, 9);
        var simulation = factory.Create();
        var received = new TaskCompletionSource<OrderSimulatedV2Change>(TaskCreationOptions.RunContinuationsAsynchronously);
        EventHandler<OrderSimulatedV2Change> handler = (_, c) => received.TrySetResult(c);

        simulation.ValueChanged += handler;
        var sub = await server.ReadLine();
        Assert.Equal(("SUB", "RAW", "ORDERS_SIMULATED_V2", "ID.9"), (sub[0], sub[2], sub[3], sub[4]));
        var transaction = Guid.NewGuid();
        await server.Send("U", "ORDERS_SIMULATED_V2", "ID.9", "market_id=400", "order_direction_id=2", "commission=1.5", "tax=0.25",
            "status_id=2", $"transaction_id={transaction}", "total_value=1001.75", "order_value=1000", "fx_conversion=0.5");
        var change = await received.Task.WaitAsync(Wait);
        Assert.Equal((Direction.Sell, 1.5m, 0.25m, transaction, 1001.75m, 1000m, 0.5m),
            (change.OrderDirectionId, change.Commission, change.Tax, change.TransactionId, change.TotalValue, change.OrderValue, change.FxConversion));
        Assert.Equal(FenvaRex.Domain.Enums.OrderStatus.Accepted, change.StatusId);

        simulation.ValueChanged -= handler;
        Assert.Equal(new[] { "UNSUB", sub[1] }, await server.ReadLine());
    }

    private static IPosition Position(App app, IMarket market, long orderId, decimal quantity, decimal openPrice, int createdDay)
    {
        var decimals = app.Container.Resolve<IFormattedDecimalFactory>();
        return app.Container.Resolve<IPositionFactory>().Create(market, OrderV2Type.Market, orderId, decimals.Create(quantity, 0),
            decimals.CreatePrice(openPrice, 2, null), decimals.CreatePrice(openPrice, 2, null), Direction.Buy, Direction.Buy, new DateTime(2024, 1, createdDay),
            null, null, false, FenvaRex.Domain.Enums.PositionMethod.OneWay);
    }

    // The trade ticket's stop/limit options: size and average open price of the market's positions once the trade is done.
    // Held: order 1, 10 @ 100 and order 2, 10 @ 130 (buys). A sell closes the oldest order first.
    [Theory]
    [InlineData(Direction.Buy, 20.0, 120.0, 40.0, false, 117.5)]
    [InlineData(Direction.Sell, 5.0, 95.0, 15.0, false, 120.0)]
    [InlineData(Direction.Sell, 15.0, 95.0, 5.0, false, 130.0)]
    [InlineData(Direction.Sell, 20.0, 95.0, 0.0, false, 95.0)]
    [InlineData(Direction.Sell, 30.0, 95.0, 10.0, true, 95.0)]
    [InlineData(Direction.Sell, null, 95.0, 20.0, false, 115.0)]
    public void Associated_positions_give_the_size_and_weighted_open_price_after_the_trade(Direction trade, double? quantity, double price,
        double expectedQuantity, bool expectedReversing, double expectedPrice)
    {
        var app = AppTests.StartApp();
        var calculator = app.Container.Resolve<IAssociatedPositionsCalculator>();
        var positions = new List<IPosition> { Position(app, null, 2, 10, 130, 2), Position(app, null, 1, 10, 100, 1) };
        var tradeQuantity = (decimal?)quantity;

        var size = calculator.CalculateAssociatedQuantity(positions, tradeQuantity, trade == Direction.Buy, out var reversing);
        var average = calculator.CalculateWeightedPrice(positions, tradeQuantity, (decimal)price, trade, Direction.Buy, size, reversing);

        Assert.Equal(((decimal)expectedQuantity, expectedReversing, (decimal)expectedPrice), (size, reversing, average));
    }

    // The netted position's open price. Held, oldest first: A 10 @ 100, B 2 @ 112, C 10 @ 120 (listed C, A, B).
    // NFA (FIFO) accounts: the oldest position of exactly that size, else the oldest positions' average up to that size.
    [Theory]
    [InlineData(true, 10.0, 100.0)]
    [InlineData(true, 12.0, 102.0)]
    [InlineData(true, 15.0, 105.6)]
    [InlineData(false, 12.0, 120.0)]
    public void Netted_position_open_price_follows_the_accounts_rule(bool nfa, double quantity, double expected)
    {
        var app = AppTests.StartApp();
        var market = new Market { PriceDecimalPlaces = 2 };
        var positions = new[] { Position(app, market, 3, 10, 120, 3), Position(app, market, 1, 10, 100, 1), Position(app, market, 2, 2, 112, 2) };

        var price = app.Container.Resolve<INettedPositionPriceCalculator>().Calculate(market, (decimal)quantity, positions, nfa);

        Assert.Equal((decimal)expected, price.Value);
        Assert.Equal(((decimal)expected).ToString("N2"), price.FormattedValue);
        Assert.Same(FormattedDecimal.Empty, app.Container.Resolve<INettedPositionPriceCalculator>().Calculate(market, null, positions, nfa));
    }
}
