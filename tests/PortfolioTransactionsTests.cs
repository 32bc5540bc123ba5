using System.Collections.Concurrent;
using System.Net;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.Actions.Portfolio.CloseAll.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Shared.Abstractions.Values;
using Xunit;

namespace FenvaRex.Tests;

public class PortfolioTransactionsTests
{
    private const string Markets = "{\"MarketInformations\":[{\"MarketId\":77,\"Name\":\"UK 100\",\"MarketSettingsTypeId\":2}]}";

    // A CFD user's API: answers by route and keeps "METHOD path body" of each request.
    private static async Task<(FenvaRex.Mobile.Core.App App, HttpListener Listener, ConcurrentQueue<string> Requests)> Start(Func<string, string> answer)
    {
        var app = AppTests.StartApp();
        var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));
        var requests = new ConcurrentQueue<string>();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); } catch (Exception) { return; }
                using var reader = new StreamReader(context.Request.InputStream);
                requests.Enqueue($"{context.Request.HttpMethod} {context.Request.Url!.AbsolutePath} {await reader.ReadToEndAsync()}");
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(answer(context.Request.Url.AbsolutePath) ?? Markets));
                context.Response.Close();
            }
        });
        return (app, listener, requests);
    }

    [Fact]
    public async Task Cancelling_an_order_cancels_it_on_the_trading_account_of_its_market()
    {
        var (app, listener, requests) = await Start(path => path switch
        {
            "/tradingapi/order/activeorders" => "{\"ActiveOrders\":[{\"TypeId\":2,\"StopLimitOrder\":{\"OrderId\":9,\"MarketId\":77,\"Direction\":\"Sell\",\"Quantity\":2,\"TriggerPrice\":7400,\"StatusId\":3}}]}",
            "/tradingapi/order/cancel" => "{\"OrderId\":9,\"Status\":2,\"Orders\":[{\"OrderId\":9,\"Status\":4,\"Quantity\":2}]}",
            _ => null,
        });
        using var _ = listener;

        var result = await app.Container.Resolve<ICancelOrderAction>().ExecuteGuarded(new ICancelOrderAction.Parameter(new OrderId(9), new MarketId(77)));

        Assert.True(result.IsSuccessfullyCancelled);
        var cancel = Assert.Single(requests, r => r.StartsWith("POST /tradingapi/order/cancel "));
        Assert.Contains("\"OrderId\":9", cancel);
        Assert.Contains("\"TradingAccountId\":401", cancel);
        Assert.Contains("\"MarketId\":77", cancel);
    }

    [Fact]
    public async Task Closing_positions_names_them_with_the_prices_shown_and_reads_the_closed_orders()
    {
        var (app, listener, requests) = await Start(path => path == "/order/newtradeorder"
            ? "{\"OrderId\":30,\"Status\":2,\"Orders\":[{\"OrderId\":5,\"Status\":9,\"Quantity\":3},{\"OrderId\":6,\"Status\":9,\"Quantity\":1}],\"Actions\":[{\"ProfitAndLoss\":12.5}]}"
            : null);
        using var _ = listener;

        var request = ClosePositionRequest.WithoutQuote(new MarketId(77), Direction.Sell, new[] { 5, 6 }, 4m, 99m, 101m, 401, 7, null);
        var closed = await app.Container.Resolve<IPositionRepository>().ClosePosition(request!);

        Assert.True(closed.IsSuccessfullyClosed);
        Assert.Equal(12.5m, Assert.Single(closed.Actions).ProfitAndLoss);
        var body = Assert.Single(requests).Split(' ', 3)[2];
        Assert.Equal("{\"MarketId\":77,\"Direction\":\"Sell\",\"Close\":[5,6],\"Quantity\":4.0,\"BidPrice\":99.0,\"AuditId\":7,\"OfferPrice\":101.0,\"TradingAccountId\":401,\"Reference\":null}", body);
        Assert.Null(ClosePositionRequest.WithoutQuote(new MarketId(77), Direction.Sell, Array.Empty<int>(), 4m, 99m, 101m, 401, 7, null));
    }

    // The platform's dialogs: every dialog is answered with its first button.
    private sealed class FirstButton : IDialogPresenter
    {
        public Task<IDialogResult> Present(IDialog dialog) => Task.FromResult(PortfolioActionsTests.Fake.Of<IDialogResult>(("Option", DialogOption.First)));
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
    }

    [Fact]
    public async Task Closing_all_positions_closes_the_positions_of_each_direction_and_confirms_it()
    {
        var closed = false;
        var (app, listener, requests) = await Start(path => path switch
        {
            "/tradingapi/order/activeorders" => closed ? "{\"ActiveOrders\":[]}" : "{\"ActiveOrders\":[" +
                "{\"TypeId\":1,\"TradeOrder\":{\"OrderId\":5,\"MarketId\":77,\"Direction\":\"Buy\",\"Quantity\":3,\"Price\":100}}," +
                "{\"TypeId\":1,\"TradeOrder\":{\"OrderId\":6,\"MarketId\":77,\"Direction\":\"Sell\",\"Quantity\":1,\"Price\":100}}]}",
            "/order/newtradeorder" => (closed = true) ? "{\"Status\":2,\"Orders\":[{\"OrderId\":5,\"Status\":9}]}" : null,
            "/tradingapi/order/tradehistory" => "{\"TradeHistory\":[]}",
            _ => null,
        });
        using var _ = listener;
        app.Container.RegisterInstance<IDialogPresenter>(new FirstButton());
        var snackbars = new List<string>();
        using var token = app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(m => snackbars.Add(m.Payload?.Message), MvxReference.Strong);

        await app.Container.Resolve<ICloseAllPositionsAction>().ExecuteGuarded();

        var closes = requests.Where(r => r.StartsWith("POST /order/newtradeorder ")).ToList();
        Assert.Equal(2, closes.Count);
        Assert.Contains(closes, c => c.Contains("\"Direction\":\"Sell\",\"Close\":[6],\"Quantity\":1.0,"));
        Assert.Contains(closes, c => c.Contains("\"Direction\":\"Buy\",\"Close\":[5],\"Quantity\":3.0,"));
        Assert.Equal(new[] { "AllPositionsClosedSuccessfully" }, snackbars);
        Assert.Empty(await app.Container.Resolve<FenvaRex.Domain.Pools.Interfaces.IOpenPositionsPool>().GetOpenPositions());
    }
}
