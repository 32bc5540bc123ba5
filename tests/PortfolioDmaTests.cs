using System.Net;
using System.Text;
using DryIoc;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using Xunit;

namespace FenvaRex.Tests;

public class PortfolioDmaTests
{
    // A DMA client's DMA trading account is named by the account type text "DMA"; its order history comes from the DMA endpoint.
    [Fact]
    public async Task Dma_users_order_history_asks_the_dma_endpoint_for_the_dma_trading_account()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        var account = UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")},{UserTests.Trading(100, 402, 0, "DMA")}]")
            .Replace("\"AccountOperators\":[]", "\"AccountOperators\":[{\"AccountOperatorId\":0,\"IsDmaClient\":true}]");
        await UserTests.SignIn(app, listener, account);
        var requests = new List<string>();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); } catch (Exception) { return; }
                lock (requests) requests.Add(context.Request.Url!.PathAndQuery);
                var reply = context.Request.Url.AbsolutePath.StartsWith("/dma") ? "{\"ExecutionReports\":[]}" : "{\"StopLimitOrderHistory\":[]}";
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(reply));
                context.Response.Close();
            }
        });

        await app.Container.Resolve<IFetchingOrderHistoryStrategyContext>().GetHistoricalOrders(new[] { 401 });

        Assert.Contains(requests, r => r.StartsWith("/dma/gethistoricalorders?tradingAccountId=402&"));
    }

    [Fact]
    public async Task A_dma_trade_reads_the_normal_status_reason_when_filled_and_none_when_refused()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        backend.Store.FindUser("cfd").Account.TradingAccounts.Add(new TradingAccountDTO { ClientAccountId = 100, TradingAccountId = 409, TradingAccountType = "DMA" });
        await BackendStartTests.SignIn(app, "cfd");
        var trades = app.Container.Resolve<IDMATradeRepository>();
        ITradeRequest Trade(int marketId) => PortfolioActionsTests.Fake.Of<ITradeRequest>(("Market", PortfolioActionsTests.Fake.Of<IMarket>(("Id", new MarketId(marketId)))),
            ("Direction", Direction.Buy), ("Quantity", 1m));

        var filled = await trades.PlaceTrade(Trade(406));
        var refused = await trades.PlaceTrade(Trade(999));

        Assert.Equal((true, (int)OrderStatusReasonCode.Normal), (filled.IsAccepted, filled.StatusReason));
        Assert.Equal((false, 0), (refused.IsAccepted, refused.StatusReason));
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }
}
