using System.Net;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Pools.Interfaces;
using Xunit;

namespace FenvaRex.Tests;

public class PortfolioStreamTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    // Answers the positions and market look-ups of a cash-equity user after sign-in.
    private static async Task Serve(HttpListener listener)
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); } catch (Exception) { return; }
            var reply = context.Request.Url!.AbsolutePath switch
            {
                "/v2/positions" => "[{\"MarketId\":77,\"MarketName\":\"ACME\",\"DirectionId\":1,\"Quantity\":10,\"OriginalPrice\":100,\"PositionId\":5,\"ClientAccountId\":100}]",
                _ => "{\"MarketInformations\":[{\"MarketId\":77,\"Name\":\"ACME\"},{\"MarketId\":78,\"Name\":\"BETA\"}]}",
            };
            await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(reply));
            context.Response.Close();
        }
    }

    [Fact]
    public async Task Cash_equity_positions_follow_the_positions_stream_changed_added_and_closed()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "Cash Equity")}]")
            .Replace("\"AccountOperators\":[]", "\"AccountOperators\":[{\"AccountOperatorId\":0}]"));
        _ = Serve(listener);
        await using var server = new TradingTests.StreamingServer(app);
        var pool = app.Container.Resolve<IOpenPositionsPool>();

        Assert.Equal(10m, Assert.Single(await pool.GetOpenPositions()).Quantity.Value);
        var updated = new SemaphoreSlim(0);
        pool.ItemsUpdated += (_, _) => updated.Release();
        var sub = await server.ReadLine();
        Assert.Equal(("SUB", "POSITIONS_V2", "ID.100"), (sub[0], sub[3], sub[4]));

        await server.Send("U", "POSITIONS_V2", "ID.100", "position_id=5", "market_id=77", "direction_id=Buy", "quantity=4", "client_account_id=100");
        Assert.True(await updated.WaitAsync(Wait));
        await server.Send("U", "POSITIONS_V2", "ID.100", "position_id=6", "market_id=78", "direction_id=Sell", "quantity=2", "original_price=50", "client_account_id=100");
        Assert.True(await updated.WaitAsync(Wait));
        var open = (await pool.GetOpenPositions()).OrderBy(p => p.OrderId).Select(p => (p.OrderId, p.Quantity.Value)).ToList();
        await server.Send("U", "POSITIONS_V2", "ID.100", "position_id=5", "market_id=77", "direction_id=Buy", "quantity=0", "client_account_id=100");
        Assert.True(await updated.WaitAsync(Wait));

        Assert.Equal(new[] { (5L, 4m), (6L, 2m) }, open);
        Assert.Equal(6L, Assert.Single(await pool.GetOpenPositions()).OrderId);
    }
}
