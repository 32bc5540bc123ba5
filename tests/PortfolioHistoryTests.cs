using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using Xunit;

namespace FenvaRex.Tests;

public class PortfolioHistoryTests
{
    private const string Markets = "{\"MarketInformations\":[{\"MarketId\":77,\"Name\":\"UK 100\"}]}";

    [Fact]
    public async Task Order_history_reads_each_order_with_its_market_status_and_account_type()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));

        var history = app.Container.Resolve<IOrdersRepository>().GetStopLimitOrderHistory(401);
        var request = await RestClientFactoryTests.ReplyOnce(listener, "{\"StopLimitOrderHistory\":[{\"OrderId\":8,\"MarketId\":77," +
            "\"MarketName\":\"UK 100\",\"Direction\":\"Sell\",\"OriginalQuantity\":3,\"TriggerPrice\":7400,\"TradingAccountId\":401," +
            "\"TypeId\":2,\"StatusId\":4,\"Currency\":\"GBP\"}]}");
        Assert.Equal("/tradingapi/order/stoplimitorderhistory", request.Path);
        await RestClientFactoryTests.ReplyOnce(listener, Markets);

        var order = Assert.Single(await history);
        Assert.Equal(("8", 77, Direction.Sell, OrderStatus.Cancelled, 7400m, "GBP", AccountType.CFD, false),
            (order.OrderId, (int)order.Market.Id.Value, order.OrderDirection, order.OrderStatus, order.TriggerPrice, order.Currency,
             order.UnderlyingAccountType, order.IsDMAOrder));
    }
}
