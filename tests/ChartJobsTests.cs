using System.Drawing;
using System.Net;
using DryIoc;
using FenvaRex.Domain.Adapter.Service.Services;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Enums.Platforms;
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Application.ViewModels;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using Newtonsoft.Json.Linq;
using SOLRIRO.Charts.Application.Actions.Interfaces;
using SOLRIRO.Charts.Application.Actions.Settings.Interfaces;
using SOLRIRO.Charts.Application.Factories;
using SOLRIRO.Charts.Application.Storages;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;
using SOLRIRO.Shared.Abstractions.Storage;
using Xunit;

namespace FenvaRex.Tests;

// The chart pages of a market as the charts module joins them: the web view's address, and what the page sends back.
public class ChartJobsTests
{
    private class MemoryStorage : IStorage
    {
        private readonly Dictionary<string, object> _values = new();
        public T GetValueOrDefault<T>(string key, T defaultValue = default) => _values.TryGetValue(key, out var v) ? (T)v : defaultValue;
        public void AddOrUpdateValue<T>(string key, T value) => _values[key] = value;
        public void Set<T>(string key, T value) => _values[key] = value;
        public void Store<T>(string key, T value) => _values[key] = value;
        public void StoreBool(string key, bool value) => _values[key] = value;
    }

    // The device: an Android phone in the dark theme, every colour black.
    private class Device : IThemeRepository, IPlatformDeviceInfo
    {
        public Theme CurrentTheme => Theme.Dark;
        public Color this[string colorKey] => Color.Black;
        public Platform Platform => Platform.Android;
        public bool PushNotificationsEnabled => false;
        public string OsVersion => "14";
    }

    private const string ChartPage = "/chart?session={1}&user={2}&interval={3}&market={5}&theme={7}&hideName={9}&type={10}&price={11}&account={13}";

    internal static async Task<(App App, HttpListener Listener)> SignedIn()
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance<IStorage>(new MemoryStorage());
        app.Container.RegisterInstance<IThemeRepository>(new Device());
        app.Container.RegisterInstance<IPlatformDeviceInfo>(new Device());
        var listener = UserTests.ServeApi(app);
        var items = string.Join(",", new[] { ("mobileHostName", "https://charts.test"), ("mobileURLSimpleXam", ChartPage), ("mobileURLExtendedXam", "/full" + ChartPage) }
            .Select(i => $"{{\"Key\":\"{i.Item1}\",\"Value\":\"{i.Item2}\"}}"));
        var server = RestClientFactoryTests.ReplyOnce(listener,
            $"{{\"ClientAndTradingAccount\":{{\"AccountResult\":{UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]")}}}," +
            $"\"TranslationInterestingItems\":{{\"TranslationKeyValuePairs\":[{items}]}}," +
            "\"CurrencyLookup\":{\"ApiLookupDTOList\":[{\"Id\":6,\"Description\":\"GBP\"}]}}");
        await app.Container.Resolve<InitialCallService>().Start("trader", "session-1");
        await server;
        return (app, listener);
    }

    private static (T Chart, ChartActionsTests.Screen<T> Screen) Chart<T>(IMarket market) where T : class, IMarketChartViewModelBase
    {
        var (chart, screen) = ChartActionsTests.Screen<T>.Create();
        screen.Values["Market"] = market;
        screen.Values["Intervals"] = new CiObservableCollection<IntervalPO>(Enum.GetValues<TimeFrame>().Select(t => new IntervalPO(t)));
        return (chart, screen);
    }

    private static readonly Market Ftse = new() { Id = new MarketId(7001), Name = "UK 100", PriceDecimalPlaces = 2 };

    [Fact]
    public async Task Positions_on_a_simple_chart_showing_net_positions_are_drawn_as_one_net_position_and_no_orders_clear_the_drawn_ones()
    {
        var (app, listener) = await SignedIn();
        using var _ = listener;
        var storage = app.Container.Resolve<IChartsStorage>();
        (storage.SimpleChartShowPositions, storage.SimpleChartShowNetPositions, storage.SimpleChartShowOrders) = (true, true, true);
        var (chart, screen) = Chart<IMarketSimpleChartViewModel>(Ftse);
        var scripts = new List<string>();
        var page = new CiInteraction<string>();
        page.Requested += (_, s) => scripts.Add(s);
        screen.Values["EvaluateJavaScriptInteraction"] = page;
        screen.Values["ChartData"] = new ChartData(new List<IChartPosition>
        {
            new ChartPosition(11, null, null, Ftse.Id, "UK 100", 3, Direction.Buy, 5, 100, DateTime.UtcNow),
            new ChartPosition(12, null, null, Ftse.Id, "UK 100", 1, Direction.Sell, null, 103, DateTime.UtcNow)
        }, ChartData.EmptyOrders, 2);

        await app.Container.Resolve<IAddOrdersAndPositionsOnChartAction>().AttachDataContext(chart)
            .ExecuteGuarded(app.Container.Resolve<IChartTransactionsSettingsFactory>().GetForSimpleChart());

        Assert.Equal(2, scripts.Count);
        Assert.Equal("updateOrders([])", scripts[0]);
        var net = (JObject)Assert.Single(JArray.Parse(scripts[1]["updatePositions(".Length..^1]));
        Assert.Equal((1L, 2m, Direction.Buy, 100.75m, 5m),
            ((long)net["orderId"], (decimal)net["quantity"], Enum.Parse<Direction>((string)net["direction"], true), (decimal)net["price"], (decimal)net["unrealized"]));
    }
}
