using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using Xunit;

namespace FenvaRex.Tests;

public class ActiveOrdersTests
{
    [Fact]
    public async Task Active_orders_of_a_trading_account_come_from_the_api_with_their_markets()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));

        var orders = app.Container.Resolve<IOrdersRepository>().GetActiveOrders(401);
        var request = await RestClientFactoryTests.ReplyOnce(listener, "{\"ActiveOrders\":[" +
            "{\"TypeId\":2,\"StopLimitOrder\":{\"OrderId\":9,\"MarketId\":77,\"Direction\":\"Sell\",\"Quantity\":2,\"TriggerPrice\":7400,\"StatusId\":3,\"Applicability\":\"GoodTillCancelled\",\"LastChangedDateTimeUTC\":\"2026-12-01T10:00:00Z\"}}]}");
        Assert.Equal("/tradingapi/order/activeorders", request.Path);
        Assert.Contains("\"TradingAccountId\":401", request.Body);
        await RestClientFactoryTests.ReplyOnce(listener, "{\"MarketInformations\":[{\"MarketId\":77,\"Name\":\"UK 100\"}]}");

        var order = Assert.Single(await orders);
        Assert.Equal((9L, 77, Direction.Sell, OrderStatus.Open, 7400m, OrderApplicability.GoodTillCancelled),
            (order.OrderId, (int)order.Market.Id.Value, order.Direction, order.OrderStatus, order.UnderlyingTriggerPrice, order.Applicability));
    }

    [Fact]
    public async Task Dma_active_orders_read_the_exchanges_side_codes_as_buy_and_sell()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));

        var orders = app.Container.Resolve<IDMAOrdersRepository>().GetActiveOrders(401);
        var request = await RestClientFactoryTests.ReplyOnce(listener, "{\"ExecutionReports\":[" +
            "{\"OrderId\":\"d1\",\"ClientOrderId\":\"c1\",\"MarketId\":77,\"buySell\":\"2\",\"OrderStatus\":\"0\",\"ExecType\":\"0\",\"orderQty\":5,\"Price\":101.5,\"TransactionDateTime\":\"2026-12-01T10:00:00Z\"}," +
            "{\"OrderId\":\"d2\",\"ClientOrderId\":\"c2\",\"MarketId\":77,\"buySell\":\"1\",\"OrderStatus\":\"1\",\"ExecType\":\"1\",\"orderQty\":1,\"Price\":99,\"TransactionDateTime\":\"2026-12-02T10:00:00Z\"}]}");
        Assert.Equal("/dma/getactiveorders", request.Path);
        await RestClientFactoryTests.ReplyOnce(listener, "{\"MarketInformations\":[{\"MarketId\":77,\"Name\":\"Vodafone\"}]}");

        Assert.Equal(new[] { Direction.Buy, Direction.Sell }, (await orders).Select(o => o.Direction));
    }
}
