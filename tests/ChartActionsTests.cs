using System.Net;
using System.Reflection;
using DryIoc;
using FenvaRex.Domain.Adapter.Service.Services;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Mobile.Core.Helpers;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json.Linq;
using SOLRIRO.Charts.Application.Actions.Adding;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.Shared.Abstractions.Values;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Services;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using Xunit;

namespace FenvaRex.Tests;

public class ChartActionsTests
{
    // Stands in for a screen the action is attached to: properties keep what is set, Task methods are counted.
    public class Screen<T> : DispatchProxy
    {
        public readonly Dictionary<string, object> Values = new();
        public readonly List<string> Calls = new();

        public static (T Proxy, Screen<T> Screen) Create()
        {
            var proxy = DispatchProxy.Create<T, Screen<T>>();
            return (proxy, (Screen<T>)(object)proxy);
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add(method.Name);
            if (method.Name.StartsWith("set_")) return Values[method.Name[4..]] = args[0];
            if (method.Name.StartsWith("get_"))
                return Values.TryGetValue(method.Name[4..], out var v) ? v : method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null;
            return method.ReturnType == typeof(Task) ? Task.CompletedTask : null;
        }
    }

    private class MemoryStorage : IStorage
    {
        private readonly Dictionary<string, object> _values = new();
        public T GetValueOrDefault<T>(string key, T defaultValue = default) => _values.TryGetValue(key, out var v) ? (T)v : defaultValue;
        public void AddOrUpdateValue<T>(string key, T value) => _values[key] = value;
        public void Set<T>(string key, T value) => _values[key] = value;
        public void Store<T>(string key, T value) => _values[key] = value;
        public void StoreBool(string key, bool value) => _values[key] = value;
    }

    // The initial call of a session whose client account (GBP, currency 6) has the given trading accounts.
    private static async Task StartSession(App app, string tradingAccounts)
    {
        using var listener = UserTests.ServeApi(app);
        await StartSession(app, listener, tradingAccounts);
    }

    private static async Task StartSession(App app, HttpListener listener, string tradingAccounts)
    {
        var account = UserTests.Account(100, tradingAccounts).Replace("\"AccountOperators\":[]", "\"AccountOperators\":[{\"AccountOperatorId\":0}]");
        var server = RestClientFactoryTests.ReplyOnce(listener,
            $"{{\"ClientAndTradingAccount\":{{\"AccountResult\":{account}}}," +
            "\"TranslationInterestingItems\":{\"TranslationKeyValuePairs\":[]}," +
            "\"CurrencyLookup\":{\"ApiLookupDTOList\":[{\"Id\":6,\"Description\":\"GBP\"},{\"Id\":11,\"Description\":\"JPY\"}]}}");
        await app.Container.Resolve<InitialCallService>().Start("trader", "session-1");
        await server;
    }

    [Fact]
    public async Task Orders_on_a_chart_are_drawn_by_a_script_call_with_the_orders_as_json()
    {
        var app = AppTests.StartApp();
        var (chart, screen) = Screen<IMarketChartViewModelBase>.Create();
        var scripts = new List<string>();
        var interaction = new CiInteraction<string>();
        interaction.Requested += (_, s) => scripts.Add(s);
        screen.Values["EvaluateJavaScriptInteraction"] = interaction;
        var action = app.Container.Resolve<IAddOrdersOnChartAction>().AttachDataContext(chart);
        var transaction = Guid.NewGuid();
        var order = new ChartOrder(7, new OrderId(8), null, new MarketId(401), "UK 100", 2.5m, Direction.Sell, 7400.5m, OrderV2Type.Limit,
            transaction, OrderStatus.Open, 6, OrderV2Type.Market);

        await action.ExecuteGuarded(new List<IChartOrder> { order });
        await action.ExecuteGuarded(null);

        var script = Assert.Single(scripts);
        Assert.StartsWith("updateOrders([", script);
        Assert.EndsWith("])", script);
        var json = (JObject)JArray.Parse(script["updateOrders(".Length..^1])[0];
        Assert.Equal((7L, "UK 100", 2.5m, "sell", 7400.5m, 6L, "open", true),
            ((long)json["orderId"], (string)json["marketName"], (decimal)json["quantity"], (string)json["direction"], (decimal)json["triggerPrice"],
                (long)json["parentOrderId"], (string)json["orderStatus"], (bool)json["closeEnabled"]));
        Assert.Equal(((int)OrderV2Type.Limit, (int)OrderV2Type.Market, transaction), ((int)json["typeId"], (int)json["parentOrderType"], (Guid)json["transactionId"]));
    }

    // The chart's theme name: the up/down colours pick the family, the app's theme light or dark (dark when unknown).
    [Theory]
    [InlineData(Theme.Light, UpDownTheme.GreenRed, "light")]
    [InlineData(Theme.Dark, UpDownTheme.GreenRed, "dark")]
    [InlineData(Theme.Light, UpDownTheme.RedBlue, "forexjapanlight")]
    [InlineData(Theme.Unknown, UpDownTheme.RedBlue, "forexjapandark")]
    [InlineData(Theme.Light, UpDownTheme.BlueRed, "lightblue")]
    [InlineData(Theme.Dark, UpDownTheme.BlueRed, "darkblue")]
    [InlineData(Theme.Light, (UpDownTheme)9, "dark")]
    public void Chart_theme_follows_the_app_theme_and_the_up_down_colours(Theme theme, UpDownTheme upDown, string expected)
    {
        var themes = AppTests.StartApp().Container.Resolve<IChartThemeProvider>();

        Assert.Equal(expected, themes.GetChartTheme(theme, upDown));
    }

    [Fact]
    public async Task Chart_settings_are_kept_apart_for_cash_equity_and_other_accounts()
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance<IStorage>(new MemoryStorage());
        using var listener = UserTests.ServeApi(app);
        var state = app.Container.Resolve<IChartParameterStateService>();
        var settings = app.Container.Resolve<ILocalStorageService>();
        state.SaveChartTypeInSettings(ChartType.Line);
        state.SavePriceTypeInSettings(PriceType.Bid);

        await StartSession(app, listener, $"[{UserTests.Trading(100, 401, 0, "Cash Equity")}]");
        Assert.Equal((default(ChartType), default(PriceType)), (settings.ChartTypeSetting, settings.PriceTypeSetting));
        state.SaveChartTypeInSettings(ChartType.HeikinAshi);
        state.SaveTimeFrameInSettings(TimeFrame.OneDay);
        await app.Container.Resolve<IUpdateChartParameterStateAction>().ExecuteGuarded(); // as a chart does when it opens
        Assert.Equal((ChartType.HeikinAshi, TimeFrame.OneDay), (settings.ChartTypeSetting, settings.TimeFrameSetting));

        await StartSession(app, listener, $"[{UserTests.Trading(100, 401, 0, "CFD")}]");
        Assert.Equal((ChartType.Line, PriceType.Bid, default(TimeFrame)), (settings.ChartTypeSetting, settings.PriceTypeSetting, settings.TimeFrameSetting));
    }

    [Fact]
    public void Order_session_started_by_one_ticket_service_is_seen_by_the_others_until_it_ends()
    {
        var app = AppTests.StartApp();
        var session = Guid.NewGuid();

        app.Container.Resolve<IOrderV2SessionService>().StartSession(session, OrderV2SessionType.PlaceOrderV2);
        app.Container.Resolve<IOrderV2SessionService>().StartSession(null, OrderV2SessionType.CloseOrderV2);

        var other = app.Container.Resolve<IOrderV2SessionService>();
        Assert.Equal(OrderV2SessionType.PlaceOrderV2, other.GetActiveSessionType(session));
        Assert.Null(other.GetActiveSessionType(null));
        app.Container.Resolve<IOrderV2SessionService>().EndSession(session);
        Assert.Null(other.GetActiveSessionType(session));
    }

    [Fact]
    public async Task Crypto_order_summary_is_given_in_the_account_currency_from_a_quantity_or_a_value()
    {
        var app = AppTests.StartApp();
        var calculator = app.Container.Resolve<ICryptoOrderSummaryV2Calculator>();
        Assert.Same(Money.Empty, calculator.CalculateFromQuantity(2, 50, 1).TotalValue); // no session: no account currency
        await StartSession(app, $"[{UserTests.Trading(100, 401, 0, "Crypto")}]");

        var byQuantity = calculator.CalculateFromQuantity(2, 50, 1);
        var byValue = calculator.CalculateFromNotionalValue(100, 40, 1.5m);

        Assert.Equal((100m, 1m, 101m, "GBP"), (byQuantity.EstimatedValue.Value, byQuantity.Fees.Value, byQuantity.TotalValue.Value, byQuantity.TotalValue.Currency.ISO));
        Assert.Equal((2.5m, 100m, 1.5m, 101.5m), (byValue.EstimatedQuantity, byValue.EstimatedValue.Value, byValue.Fees.Value, byValue.TotalValue.Value));
    }

    [Theory]
    [InlineData(130.0, 60.0)]
    [InlineData(100.0, -30.0)]
    [InlineData(0.0, null)] // no price yet: no P&L
    public async Task Crypto_position_pnl_is_the_price_move_times_the_quantity_in_the_markets_currency(double price, double? expected)
    {
        var app = AppTests.StartApp();
        await StartSession(app, $"[{UserTests.Trading(100, 401, 0, "Crypto")}]");
        var decimals = app.Container.Resolve<IFormattedDecimalFactory>();
        var market = new Market { PriceDecimalPlaces = 2, MarketCurrencyId = 11 };
        var position = app.Container.Resolve<IPositionFactory>().Create(market, OrderV2Type.Market, 1, decimals.Create(3, 0),
            decimals.CreatePrice(110, 2, null), decimals.CreatePrice(110, 2, null), Direction.Buy, Direction.Buy, new DateTime(2024, 1, 1),
            null, null, false, FenvaRex.Domain.Enums.PositionMethod.OneWay);

        var pnl = app.Container.Resolve<ICryptoPositionPnLCalculator>().Calculate(position, (decimal)price);

        if (expected == null) Assert.Same(Money.Empty, pnl);
        else Assert.Equal(((decimal)expected, "JPY"), (pnl.Value, pnl.Currency.ISO));
    }

    [Fact]
    public async Task Expired_quote_is_reset_and_a_snackbar_says_so_only_while_quoting()
    {
        var app = AppTests.StartApp();
        var (ticket, screen) = Screen<IQuoteHandler>.Create();
        var snackbars = new List<SnackbarMessage>();
        using var _ = app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(snackbars.Add, MvxReference.Strong);
        var action = app.Container.Resolve<ICancelQuoteWithSnackbarAction>().AttachDataContext(ticket);

        await action.ExecuteGuarded();
        Assert.Empty(snackbars);
        Assert.DoesNotContain("ResetValues", screen.Calls);

        ticket.IsQuotingInProgress = true;
        await action.ExecuteGuarded();

        Assert.Contains("ResetValues", screen.Calls);
        var shown = Assert.Single(snackbars);
        Assert.True(shown.Show);
        Assert.Equal("QuoteTimeExpired", shown.Payload.Key);
        shown.Payload.SnackbarTappedCommand.Execute(null);
        Assert.Equal(new[] { "QuoteTimeExpired" }, snackbars.Last().Keys);
        Assert.False(snackbars.Last().Show);
    }

    [Fact]
    public async Task Submitting_a_confirmed_v2_order_hands_back_the_servers_reply_and_none_when_the_request_fails()
    {
        var app = AppTests.StartApp();
        var submit = app.Container.Resolve<ITradeOrderV2ConfirmationSubmitAction>();
        var (reply, _) = Screen<IPlaceOrderV2Response>.Create();

        Assert.Same(reply, await submit.ExecuteGuarded(() => Task.FromResult(reply)));
        Assert.Null(await submit.ExecuteGuarded(() => throw new HttpRequestException("offline")));
    }
}
