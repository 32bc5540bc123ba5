using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Platforms;
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using Newtonsoft.Json.Linq;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using SOLRIRO.PriceAlerts.Application.Actions;
using SOLRIRO.PriceAlerts.Application.Repositories;
using Xunit;

namespace FenvaRex.Tests;

public class PriceAlertsTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    // The API server after sign-in (client account 100): its price alerts, markets by id, saves, deletes and preferences.
    private sealed class Api : IDisposable
    {
        private readonly HttpListener _listener;
        public ConcurrentQueue<(string Method, string Path, JObject Body)> Requests { get; } = new();
        public List<JObject> Alerts { get; } = new();

        private Api(HttpListener listener) => _listener = listener;

        public static async Task<(App App, Api Api)> Start(params JObject[] alerts)
        {
            var app = AppTests.StartApp();
            var listener = UserTests.ServeApi(app);
            await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));
            var api = new Api(listener);
            api.Alerts.AddRange(alerts);
            _ = api.Serve();
            return (app, api);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
                var text = await reader.ReadToEndAsync();
                var body = text.Length > 0 && text.TrimStart().StartsWith('{') ? JObject.Parse(text) : new JObject();
                var query = System.Web.HttpUtility.ParseQueryString(context.Request.Url!.Query);
                foreach (var key in query.AllKeys) body[key!] = query[key];
                var path = context.Request.Url!.AbsolutePath;
                Requests.Enqueue((context.Request.HttpMethod, path, body));
                var reply = path switch
                {
                    "/tradingapi/pricealert" => new JObject { ["PriceAlerts"] = new JArray(Alerts) }.ToString(),
                    "/tradingapi/v2/pricealert/save" => "{\"AlertId\":77}",
                    _ when path.StartsWith("/tradingapi/pricealert/delete/") => "true",
                    "/tradingapi/v2/clientpreference/save" => "{\"Successful\":true}",
                    "/tradingapi/v2/market/information" => "{\"MarketInformations\":[" + string.Join(",", body["MarketIds"]!.Select(m =>
                        $"{{\"MarketId\":{m},\"Name\":\"M{m}\",\"PriceDecimalPlaces\":2,\"Prices\":{{\"BidPrice\":{m}.25,\"OfferPrice\":{m}.75,\"MarketState\":1}}}}")) + "]}",
                    _ => "{}"
                };
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }

    // An alert as the price alert endpoint sends it (directions: 1 buy, 2 sell; criteria: 1 at or above, 2 at or below; expiry 1: GTC).
    private static JObject Alert(int id, int market, decimal level, int direction, int criterion) => new()
    {
        ["AlertId"] = id, ["ClientAccountId"] = 100, ["MarketId"] = market, ["FillRate"] = level,
        ["Direction"] = direction, ["Criterion"] = criterion, ["Expiry"] = 1, ["NotificationMethod"] = 1, ["EmailAddress"] = "holder@example.com"
    };

    [Fact]
    public async Task Alerts_tab_holds_the_users_alerts_newest_first_with_their_markets()
    {
        var (app, api) = await Api.Start(Alert(5, 400, 410.5m, 1, 1), Alert(9, 401, 390m, 2, 2));
        using var _ = api;

        var alerts = await app.Container.Resolve<IPriceAlertPool>().GetAll();

        Assert.Equal(new[] { (9, "M401", 390m, Direction.Sell), (5, "M400", 410.5m, Direction.Buy) },
            alerts.Select(a => (a.AlertId, a.Market.Name, a.FillRate.Value, a.Direction)));
        var get = api.Requests.Single(r => r.Path == "/tradingapi/pricealert");
        Assert.Equal("100", (string)get.Body["clientAccountId"]);
    }

    [Fact]
    public async Task An_alert_the_price_stream_reports_triggered_leaves_the_alerts_tab()
    {
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        var (app, api) = await Api.Start(Alert(5, 400, 410.5m, 1, 1), Alert(9, 401, 390m, 2, 2));
        using var _ = api;
        var client = app.Container.Resolve<IStreamingClient>();
        try
        {
            app.Container.Resolve<IStreamingClientSettings>().ReplaceSettings(
                new StreamingSettings($"http://127.0.0.1:{((IPEndPoint)server.LocalEndpoint).Port}", "trader", "session-1", null));
            client.Initialize();
            var alerts = await app.Container.Resolve<IPriceAlertPool>().GetAll();

            using var connection = await server.AcceptTcpClientAsync().WaitAsync(Wait);
            var stream = connection.GetStream();
            using var reader = new StreamReader(stream);
            await using var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            string[] sub;
            do sub = (await reader.ReadLineAsync().WaitAsync(Wait))!.Split('\t');
            while (sub[0] != "SUB" || sub[3] != "PRICEALERTS");
            await writer.WriteLineAsync($"U\tPRICEALERTS\t{sub[4]}\tAlertId=5\tMarketId=400\tCriterion=1\tDirection=1\tFillRate=410.5\tEmailAddress=holder@example.com\tExpiry=1" +
                $"\tExpiryDate=\tComment=\tNotificationMethod=1\tCreateDate=/Date(1700000000000)/\tMarketName=M400\tClientAccountId=100\tTriggeredPrice=410.5" +
                $"\tTriggeredDate=/Date(1700000060000)/\tAlertState=Triggered");

            var deadline = DateTime.UtcNow + Wait;
            while (alerts.Any(a => a.AlertId == 5) && DateTime.UtcNow < deadline) await Task.Delay(50);
            Assert.Equal(new[] { 9 }, alerts.Select(a => a.AlertId));
        }
        finally
        {
            client.Dispose();
            server.Stop();
        }
    }

    private sealed class Device : IPlatformDeviceInfo
    {
        public Platform Platform => default;
        public bool PushNotificationsEnabled { get; set; }
        public string OsVersion => "1";
    }

    private sealed class Result(DialogOption option) : IDialogResult
    {
        public DialogOption Option => option;
        public bool IsCheckboxChecked => false;
    }

    // The user is asked (notifications are off), goes to the settings, turns them on: the alerts' push preference is saved on.
    private sealed class GoToSettings(Device device) : IDialogPresenter
    {
        public List<IDialog> Shown { get; } = new();
        public Task<IDialogResult> Present(IDialog dialog)
        {
            Shown.Add(dialog);
            device.PushNotificationsEnabled = true;
            return Task.FromResult<IDialogResult>(new Result(DialogOption.First));
        }
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
    }

    [Fact]
    public async Task Notification_confirmation_saves_the_alerts_push_preference_when_the_user_turns_notifications_on()
    {
        var (app, api) = await Api.Start();
        using var _ = api;
        var device = new Device();
        var dialogs = new GoToSettings(device);
        app.Container.RegisterInstance<IPlatformDeviceInfo>(device);
        app.Container.RegisterInstance<IDialogPresenter>(dialogs);
        var action = app.Container.Resolve<PriceAlertNotificationConfirmationTriggerAction>();

        await action.ExecuteGuarded(NotificationConfirmationSource.CreatePriceAlert);
        await action.ExecuteGuarded(NotificationConfirmationSource.Alerts); // now on: not asked again

        Assert.Single(dialogs.Shown);
        var saved = api.Requests.Single(r => r.Path == "/tradingapi/v2/clientpreference/save").Body;
        Assert.Equal(("Alerts_Push", "On"), ((string)saved["ClientPreference"]!["Key"], (string)saved["ClientPreference"]!["Value"]));
    }
}
