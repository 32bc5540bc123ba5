using System.Net;
using System.Net.Sockets;
using DryIoc;
using FenvaRex.Domain.Adapter.Service.Services;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using Xunit;

namespace FenvaRex.Tests;

public class SessionTests
{
    private static string InitialCall(string items) =>
        $"{{\"ClientAndTradingAccount\":{{\"AccountResult\":{UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]")}}}," +
        $"\"TranslationInterestingItems\":{{\"TranslationKeyValuePairs\":[{items}]}}," +
        "\"CurrencyLookup\":{\"ApiLookupDTOList\":[{\"Id\":6,\"Description\":\"GBP\"},{\"Id\":11,\"Description\":\"JPY\"}]}}";

    private static async Task StartSession(App app, HttpListener listener, string items)
    {
        var server = RestClientFactoryTests.ReplyOnce(listener, InitialCall(items));
        await app.Container.Resolve<InitialCallService>().Start("trader", "session-1");
        var (method, path, body) = await server;
        Assert.Equal(("POST", "/v2/initialize"), (method, path));
        Assert.Contains("\"popular_markettag\"", body);
    }

    [Fact]
    public async Task Session_start_loads_the_user_the_interesting_items_and_the_currencies_then_connects_the_streams()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        var streaming = new TcpListener(IPAddress.Loopback, 0);
        streaming.Start();
        app.Container.RegisterInstance<IStreamingSettings>(new StreamingSettings($"http://127.0.0.1:{((IPEndPoint)streaming.LocalEndpoint).Port}", null, null, "ADAPTERS"));
        var items = app.Container.Resolve<IInterestingItemsRepository>();
        Assert.False(items.AreInterestingItemsLoaded);

        await StartSession(app, listener, "{\"Key\":\"CalcPnL_NonIFX\",\"Value\":\"True\"},{\"Key\":\"ChartsDataCutOffPeriod\",\"Value\":\"30\"},{\"Key\":\"NotionalBuffer\",\"Value\":\"0.05\"}");
        using (var connection = await streaming.AcceptTcpClientAsync().WaitAsync(TimeSpan.FromSeconds(10)))
        {
            var connect = (await new StreamReader(connection.GetStream()).ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(10)))!.Split('\t');
            Assert.Equal(new[] { "CONNECT", "ADAPTERS", "trader", "session-1" }, connect[..4]);
        }
        streaming.Stop();
        app.Container.Resolve<IStreamingClient>().Dispose();

        var user = app.Container.Resolve<IUserRepository>().GetUser();
        Assert.Equal((true, 100, "trader"), (user.IsAuthenticated, user.CurrentClientAccountId, user.Username));
        Assert.True(items.AreInterestingItemsLoaded);
        Assert.True(items.GetItemAsBool("CalcPnL_NonIFX"));
        Assert.Equal(30, app.Container.Resolve<IInterestingItemsPlugin>().GetItemAsInt("ChartsDataCutOffPeriod"));
        Assert.Equal(0.05m, items.GetItem<decimal?>("NotionalBuffer"));
        Assert.Null(items.GetItem<decimal?>("DigitalGoldFXConversionFee"));
        Assert.False(items.GetItemAsBool("ShowKOtext"));

        var currencies = app.Container.Resolve<ICurrencyRepository>();
        var account = currencies.FindAccountCurrency();
        Assert.Equal((6, "GBP", "£", 2), (account.Id, account.ISO, account.Symbol, account.DecimalDigits));
        Assert.Equal(("JPY", 0), (currencies.Find(11).ISO, currencies.Find(11).DecimalDigits));
        Assert.Null(currencies.Find(99));
    }

    [Fact]
    public async Task Popular_markets_are_searched_under_the_tag_the_interesting_items_name()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        var markets = app.Container.Resolve<IMarketsRepository>();

        await StartSession(app, listener, "");
        Assert.Empty((await markets.GetPopularMarkets()).GetMarkets());

        await StartSession(app, listener, "{\"Key\":\"popular_markettag\",\"Value\":\"80\"}");
        var server = RestClientFactoryTests.ReplyOnce(listener, "{\"MarketInformations\":[{\"MarketId\":401,\"Name\":\"UK 100\"}]}");
        var popular = await markets.GetPopularMarkets(5);
        Assert.Equal("/tradingapi/v2/market/fullsearchwithtags", (await server).Path);
        Assert.Equal(new[] { (401, "UK 100") }, popular.GetMarkets().Select(m => ((int)m.Id.Value, m.Name)));
    }
}
