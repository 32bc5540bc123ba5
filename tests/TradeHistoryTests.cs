using DryIoc;
using FenvaRex.Domain.Enums;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using Xunit;

namespace FenvaRex.Tests;

public class TradeHistoryTests
{
    [Fact]
    public async Task Trade_history_of_a_trading_account_comes_from_the_api_with_each_trades_market()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));

        var history = app.Container.Resolve<IFetchingTradeHistoryDefaultUserStrategy>().GetTradeHistory(new[] { 401 }, 10);
        var trades = await RestClientFactoryTests.ReplyOnce(listener, "{\"TradeHistory\":[{\"OrderId\":5,\"MarketId\":77,\"MarketName\":\"UK 100\"," +
            "\"Direction\":\"Sell\",\"OriginalQuantity\":3,\"Price\":7500.5,\"RealisedPnl\":12.5,\"RealisedPnlCurrency\":\"GBP\"}]}");
        Assert.Equal("/tradingapi/order/tradehistory", trades.Path);
        var markets = await RestClientFactoryTests.ReplyOnce(listener, "{\"MarketInformation\":[{\"MarketId\":77,\"Name\":\"UK 100\"}]}");
        Assert.Equal("/tradingapi/v2/market/information", markets.Path);

        var trade = Assert.Single((await history)[401]);
        Assert.Equal((5L, 77, Direction.Sell, 3m, 7500.5m, 12.5m, "GBP"),
            (trade.OrderId, (int)trade.Market.Id.Value, trade.Direction, trade.OriginalQuantity, trade.Price, trade.RealisedPnl, trade.RealisedPnlCurrency));
    }
}
