using System.Net;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using Xunit;

namespace FenvaRex.Tests;

public class PortfolioTests
{
    // The roles (cash equity, crypto) are read with the client account's operator.
    private static string WithOperator(string account) => account.Replace("\"AccountOperators\":[]", "\"AccountOperators\":[{\"AccountOperatorId\":0}]");

    private const string Markets = "{\"MarketInformations\":[{\"MarketId\":77,\"Name\":\"UK 100\"}]}";

    // Answers every request (the strategies ask for several accounts at once) by path and body, a null answer as a server error,
    // and records "METHOD path?query".
    private static async Task Serve(HttpListener listener, Func<string, string, string> answer, List<string> requests)
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
            using var reader = new StreamReader(context.Request.InputStream);
            var reply = answer(context.Request.Url!.AbsolutePath, await reader.ReadToEndAsync());
            lock (requests) requests.Add($"{context.Request.HttpMethod} {context.Request.Url.PathAndQuery}");
            context.Response.StatusCode = reply == null ? 500 : 200;
            context.Response.ContentType = "application/json";
            await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(reply ?? "{}"));
            context.Response.Close();
        }
    }

    private static string Answer(string path, string body) => path switch
    {
        "/tradingapi/v2/market/information" => Markets,
        "/tradingapi/order/activeorders" => "{\"ActiveOrders\":[{\"TypeId\":1,\"TradeOrder\":{\"OrderId\":5,\"MarketId\":77}}]}",
        "/tradingapi/order/stoplimitorderhistory" => "{\"StopLimitOrderHistory\":[{\"OrderId\":8,\"MarketId\":77}]}",
        _ => "[{\"MarketId\":77}]",
    };

    // Signs in with the given trading accounts of client account 100, loads, and gives the result's accounts and the requests
    // (market look-ups left out).
    private static async Task<(IEnumerable<int> Keys, List<string> Requests)> Load<T>(string tradingAccounts,
        Func<DryIoc.IContainer, Task<IDictionary<int, T>>> load, Func<string, string, string> answer = null)
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, WithOperator(UserTests.Account(100, tradingAccounts)));
        var requests = new List<string>();
        _ = Serve(listener, answer ?? Answer, requests);

        var result = await load(app.Container);
        return (result.Keys.OrderBy(k => k), requests.Where(r => !r.Contains("/market/")).OrderBy(r => r).ToList());
    }

    [Fact]
    public async Task Cash_equity_users_active_orders_come_from_the_v2_orders_of_the_client_account()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, WithOperator(UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "Cash Equity")}]")));

        var orders = app.Container.Resolve<IFetchingOrdersStrategyContext>().GetActiveOrders(null);
        var request = await RestClientFactoryTests.ReplyOnce(listener, "[{\"MarketId\":77,\"OrderDirectionId\":2,\"OrderTypeId\":3,\"Quantity\":4," +
            "\"Level\":99,\"OrderExpiryId\":2,\"OrderId\":31,\"StatusId\":1,\"OriginalQuantity\":6,\"TransactionId\":\"11111111-1111-1111-1111-111111111111\"}]");
        Assert.Equal("/tradingapi/v2/orders", request.Path);
        await RestClientFactoryTests.ReplyOnce(listener, Markets);

        var (account, list) = Assert.Single(await orders);
        var order = Assert.Single(list);
        Assert.Equal((100, 31L, 77, Direction.Sell, OrderStatus.Pending, 99m, OrderApplicability.GoodTillCancelled, 4m, 6m),
            (account, order.OrderId, (int)order.Market.Id.Value, order.Direction, order.OrderStatus, order.UnderlyingTriggerPrice,
             order.Applicability, order.Quantity.Value, order.OriginalQuantity.Value));
    }

    [Fact]
    public async Task Order_details_come_from_the_api_with_the_orders_market()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));

        var details = app.Container.Resolve<IOrdersRepository>().GetOrder(9);
        var request = await RestClientFactoryTests.ReplyOnce(listener, "{\"StopLimitOrder\":{\"OrderId\":9,\"MarketId\":77,\"Direction\":\"Sell\"," +
            "\"Quantity\":2,\"TriggerPrice\":7400,\"StatusId\":3,\"Applicability\":\"GoodForDay\"}}");
        Assert.Equal(("GET", "/tradingapi/v2/order/9"), (request.Method, request.Path));
        await RestClientFactoryTests.ReplyOnce(listener, Markets);

        var order = await details;
        Assert.Equal((9L, 77, Direction.Sell, OrderStatus.Open, 7400m, OrderApplicability.GoodForDay),
            (order.OrderId, (int)order.Market.Id.Value, order.Direction, order.OrderStatus, order.UnderlyingTriggerPrice, order.Applicability));
    }

    [Fact]
    public async Task Order_details_are_empty_when_the_api_fails()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));

        var details = app.Container.Resolve<IOrdersRepository>().GetOrder(9);
        await RestClientFactoryTests.ReplyOnce(listener, "not json");

        Assert.Null(await details);
    }

    [Theory]
    [InlineData(-90, -30)] // DMA history reaches back 30 days at most
    [InlineData(5, -30)] // a date in the future asks for the whole 30 days
    [InlineData(-10, -10)]
    public async Task Dma_order_history_asks_for_at_most_the_last_30_days(int fromDays, int expectedDays)
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        var requests = new List<string>();
        _ = Serve(listener, (_, _) => "{\"ExecutionReports\":[]}", requests);

        var history = await app.Container.Resolve<IDMAOrdersRepository>().GetHistoricalOrders(401, DateTime.Today.AddDays(fromDays));

        Assert.Null(history); // no reports: no market look-up, nothing to show
        var from = new DateTimeOffset(DateTime.Today.AddDays(expectedDays)).ToUnixTimeSeconds();
        Assert.Equal($"GET /dma/gethistoricalorders?tradingAccountId=401&from={from}", Assert.Single(requests));
    }

    private static readonly string CfdAndCrypto = $"[{UserTests.Trading(100, 401, 0, "CFD")},{UserTests.Trading(100, 402, 0, "Crypto")}]";

    // A crypto user's client account holds the crypto trading account: its items come from the V2 endpoint under the client
    // account, the other trading accounts' from V1, and the crypto trading account is not asked for on its own.
    [Fact]
    public async Task Crypto_users_positions_come_from_v1_for_the_other_trading_accounts_and_from_v2_for_the_client_account()
    {
        var (keys, requests) = await Load(CfdAndCrypto, c => c.Resolve<IFetchingPositionsStrategyContext>().GetPositions(null));

        Assert.Equal(new[] { 100, 401 }, keys);
        Assert.Equal(new[] { "GET /v2/positions?ClientAccountId=100", "POST /tradingapi/order/activeorders" }, requests);
    }

    [Fact]
    public async Task Crypto_users_order_history_comes_from_v1_for_the_other_trading_accounts_and_from_v2_for_the_client_account()
    {
        var (keys, requests) = await Load(CfdAndCrypto, c => c.Resolve<IFetchingOrderHistoryStrategyContext>().GetHistoricalOrders(new[] { 100, 401, 402 }));

        Assert.Equal(new[] { 100, 401 }, keys);
        Assert.Equal(new[] { "GET /tradingapi/order/stoplimitorderhistory?tradingAccountId=401&maxResults=100", "GET /v2/orderhistory?ClientAccountId=100&PageSize=100" }, requests);
    }

    [Fact]
    public async Task Cash_equity_users_positions_and_order_history_come_from_v2_under_the_client_account()
    {
        var cashEquity = $"[{UserTests.Trading(100, 401, 0, "Cash Equity")}]";
        var positions = await Load(cashEquity, c => c.Resolve<IFetchingPositionsStrategyContext>().GetPositions(null));
        var history = await Load(cashEquity, c => c.Resolve<IFetchingOrderHistoryStrategyContext>().GetHistoricalOrders(null));

        Assert.Equal((100, "GET /v2/positions?ClientAccountId=100"), (Assert.Single(positions.Keys), Assert.Single(positions.Requests)));
        Assert.Equal((100, "GET /v2/orderhistory?ClientAccountId=100&PageSize=100"), (Assert.Single(history.Keys), Assert.Single(history.Requests)));
    }

    [Fact]
    public async Task Positions_of_the_other_trading_accounts_are_shown_when_one_accounts_request_fails()
    {
        var accounts = $"[{UserTests.Trading(100, 401, 0, "CFD")},{UserTests.Trading(100, 403, 0, "Spread Betting")}]";
        var (keys, requests) = await Load(accounts, c => c.Resolve<IFetchingPositionsStrategyContext>().GetPositions(null),
            (path, body) => body.Contains("\"TradingAccountId\":401") ? null : Answer(path, body));

        Assert.Equal(new[] { 403 }, keys);
        Assert.Equal(2, requests.Count);
    }

    [Fact]
    public async Task Positions_fail_when_every_accounts_request_fails()
    {
        var accounts = $"[{UserTests.Trading(100, 401, 0, "CFD")},{UserTests.Trading(100, 403, 0, "Spread Betting")}]";

        await Assert.ThrowsAsync<Refit.ApiException>(() => Load(accounts, c => c.Resolve<IFetchingPositionsStrategyContext>().GetPositions(null), (_, _) => null));
    }
}
