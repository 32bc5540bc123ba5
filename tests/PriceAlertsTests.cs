/*
 * Tests the price alerts feature end to end, from saved alerts to what the app shows. Most tests
 * start the app, a local backend and a CFD sign-in through Start, then use real services from the
 * app's DryIoc container. Fakes for dialogs, browser, back navigation, device info and analytics
 * are registered where a screen needs them. Results are checked both in what the app shows (pool,
 * lists, rows, screens) and in the backend store. Waits on streamed changes use AppTests.Until or
 * a loop bounded by Wait. The limit test needs only the app, with no backend.
 */
using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.PriceAlerts.Contracts.Enums;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Shared.Abstractions.Services;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using Fake = FenvaRex.Tests.AppTests.Fake;
using FenvaRex.Mobile.Core.Enums.Platforms;
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.PriceAlerts.Application.Actions;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.PriceAlerts.Application.ViewModels;
using SOLRIRO.PriceAlerts.Contracts.NavigationParams;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Interfaces.Observers;
using SOLRIRO.PriceAlerts.Application.PresentationObjects;
using SOLRIRO.PriceAlerts.Contracts.Factories;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using Xunit;
using BackendServer = FenvaRex.Backend.Backend;

namespace FenvaRex.Tests;

public class PriceAlertsTests
{
    /// <summary>
    /// Upper bound for the retry loop in the first test, so a stream that never reports the edit
    /// fails the test instead of hanging it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    // The app signed in as the backend's CFD user (client account 100), with the given alerts saved on the backend.
    private static async Task<(App App, BackendServer Backend)> Start(params (int Market, decimal Level, AlertDirection Direction)[] alerts)
    {
        var app = AppTests.StartApp();
        var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        // Each tuple becomes one alert on account 100, all with AtOrAbove, GTC and email, so a
        // test only picks market, level and direction.
        foreach (var (market, level, direction) in alerts)
            backend.Store.SaveAlert(backend.Store.FindAccount(100), new SaveAlertRequestDTO
            {
                ClientAccountId = 100, MarketId = market, FillRate = level, Direction = direction,
                Criterion = AlertCriterion.AtOrAbove, Expiry = AlertExpiry.GTC, NotificationMethod = AlertNotification.Email
            });
        return (app, backend);
    }

    [Fact]
    public async Task An_alert_the_price_stream_reports_triggered_leaves_the_alerts_tab()
    {
        // Two alerts, so the test can show that only the triggered one leaves and the other stays.
        var (app, backend) = await Start((400, 100000m, AlertDirection.Buy), (401, 200000m, AlertDirection.Buy));
        await using var _ = backend;
        // The list returned here is the one the test later watches shrink, so it must be the
        // collection the stream updates, not a copy taken by the test.
        var alerts = await app.Container.Resolve<IPriceAlertPool>().GetAll();
        var repository = app.Container.Resolve<IPriceAlertsRepository>();
        var formatted = app.Container.Resolve<IFormattedDecimalFactory>();
        var alert = alerts.Single(a => a.Market.Id == 400);

        // An edit the stream tells of shows the list is subscribed; then one to a level the price has passed (buy, at or above).
        var far = alert.Clone();
        far.FillRate = formatted.CreatePrice(150000m, 2, null);
        // The condition is checked before each save and the delay follows each save, so the edit
        // is resent every 200 ms. This repeats until the pool's own alert object shows 150000 or
        // Wait runs out, since the first saves may come before the list listens.
        for (var deadline = DateTime.UtcNow + Wait; alert.FillRate.Value != 150000m && DateTime.UtcNow < deadline; await Task.Delay(200))
            await repository.SavePriceAlert(far);
        // Its row, with no price yet, waits for one after the edit.
        Assert.Equal("Waiting", app.Container.Resolve<IPriceAlertPOFactory>().Create(alert, true).Distance);
        var passed = alert.Clone();
        passed.FillRate = formatted.CreatePrice(1m, 2, null);
        // A level of 1 on a buy, at-or-above alert is below the market price, so the backend
        // treats the alert as triggered.
        await repository.SavePriceAlert(passed);

        // Polls until the stream has taken the triggered alert out of the live list.
        await AppTests.Until(() => alerts.All(a => a.AlertId != alert.AlertId));
        Assert.Equal(new[] { 401 }, alerts.Select(a => (int)a.Market.Id));
        // Stops the app's streaming client while the backend, disposed when the scope ends through
        // await using, is still up.
        app.Container.Resolve<IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task An_alert_both_the_alerts_tab_and_its_markets_screen_show_keeps_moving_in_the_tab_after_the_market_screen_closes()
    {
        var (app, backend) = await Start((400, 1.3m, AlertDirection.Buy));
        await using var _ = backend;
        // These fakes must be in the container before the lists and rows that use them are
        // resolved.
        app.Container.RegisterInstance(Fake.Of<IDialogPresenter>());
        app.Container.RegisterInstance(Fake.Of<ISecureBrowserService>());
        app.Container.RegisterInstance(Fake.Of<IBackNavigationService>());
        var market = (await app.Container.Resolve<IMarketsRepository>().GetMarketsByIds(new[] { new MarketId(400) })).GetMarketById(new MarketId(400));
        var factory = app.Container.Resolve<IPriceAlertsPOFactory>();
        // The alerts tab's list and the market screen's alerts tab; the cells showing their rows subscribe them.
        var lists = new[] { (PriceAlertsPO)factory.Create(null), (PriceAlertsPO)factory.Create(market) };
        foreach (var list in lists)
            list.Initialize();
        // Each list fills its rows asynchronously after Initialize, so the test waits until both
        // have a row.
        await AppTests.Until(() => lists.All(l => l.PriceAlerts.OfType<IPriceAlertPO>().Any()));
        var rows = lists.Select(l => l.PriceAlerts.OfType<IPriceAlertPO>().Single()).ToArray();
        foreach (var row in rows)
            row.Subscribe();
        var moves = 0;
        // Interlocked is used because the handler may run on a streaming thread while the test
        // thread reads moves.
        rows[0].PropertyChanged += (_, e) => { if (e.PropertyName == nameof(IPriceAlertPO.Distance)) Interlocked.Increment(ref moves); };

        lists[1].Cleanup(); // the market screen closes; the next prices still reach the tab's row
        var before = moves;
        // More than one further Distance change is needed, so a single change already on its way
        // when Cleanup ran cannot pass the test alone.
        await AppTests.Until(() => moves > before + 1);

        // Shown nowhere, the alert stops listening: prices streamed after leave it as it was.
        rows[0].Unsubscribe();
        // This is the price held just after unsubscribing. It is compared once two or more ticks
        // have reached an independent PriceChange subscription for market 400.
        var price = rows[0].PriceAlert.CurrentPrice;
        var ticks = 0;
        // The subscription is disposed at the end of the using, after two ticks, so it does not
        // keep counting after the check.
        using (app.Container.Resolve<IChangesObserver<PriceChange>>().SubscribeFor(400, _ => Interlocked.Increment(ref ticks)))
            await AppTests.Until(() => ticks > 1);
        Assert.Equal(price, rows[0].PriceAlert.CurrentPrice);
        app.Container.Resolve<IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task A_deleted_alert_comes_back_with_the_snackbars_undo_and_is_deleted_on_the_backend_when_the_snackbar_expires()
    {
        var (app, backend) = await Start((400, 100000m, AlertDirection.Buy), (401, 200000m, AlertDirection.Buy));
        await using var _ = backend;
        // The order is reversed so ids[0] matches row 0 of the tab, which lists the alerts in the
        // reverse of the store's order.
        var ids = backend.Store.FindAccount(100).Alerts.Select(a => a.AlertId).Reverse().ToArray();
        var snackbars = new List<SnackbarMessage>();
        // The messenger is asked to hold the handler strongly because the delegate for
        // snackbars.Add is kept nowhere else and could otherwise be collected.
        using var token = app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(snackbars.Add, MvxReference.Strong);
        app.Container.RegisterInstance(Fake.Of<IDialogPresenter>());
        app.Container.RegisterInstance(Fake.Of<ISecureBrowserService>());
        app.Container.RegisterInstance(Fake.Of<IBackNavigationService>());
        var tab = app.Container.Resolve<PriceAlertsViewModel>();
        await tab.Initialize();
        var rows = tab.PresentationObject!.PriceAlerts;
        int[] Shown() => rows.OfType<IPriceAlertPO>().Select(r => r.AlertId).ToArray();
        await AppTests.Until(() => Shown().Length == 2);
        // The swipe command takes the row it deletes as its argument, so the row is passed to its
        // own command.
        Task Delete(int row) => ((IMvxAsyncCommand<IPriceAlertItemPO>)((IPriceAlertPO)rows[row]).DeletePriceAlertSwipeMenuCommand).ExecuteAsync(rows[row]);

        await Delete(0);
        // The row leaves the list as soon as it is deleted, before the snackbar settles anything.
        Assert.Equal(new[] { ids[1] }, Shown());
        await snackbars.Last(m => m.Show).Payload.ActionButtonTappedCommand.ExecuteAsync(); // the snackbar's undo

        Assert.Equal(ids, Shown());
        // The backend still holds both alerts, so a delete is not sent while its snackbar can
        // still undo it.
        Assert.Equal(2, backend.Store.FindAccount(100).Alerts.Count);

        await Delete(0);
        // When the snackbar expires, the pending delete is committed to the backend.
        await snackbars.Last(m => m.Show).Payload.SnackbarExpiredCommand.ExecuteAsync();

        Assert.Equal(new[] { ids[1] }, backend.Store.FindAccount(100).Alerts.Select(a => a.AlertId));
        Assert.Equal(new[] { ids[1] }, Shown());
        app.Container.Resolve<IStreamingClient>().Dispose();
    }

    /// <summary>
    /// Analytics tracker that drops every event, so the details screen can be resolved without a
    /// real tracker.
    /// </summary>
    private sealed class Tracker : IAnalyticsTracker
    {
        public void TrackEvent(string eventName, IReadOnlyDictionary<string, string> attributes) { }
    }

    // The alert details screen as the alerts tab opens it (a new alert when no id is given).
    private static async Task<PriceAlertDetailsViewModel> Details(App app, IMarket market, int? alertId = null)
    {
        var screen = app.Container.Resolve<PriceAlertDetailsViewModel>();
        // Prepare must come before Initialize, because Initialize loads the alert named by the
        // parameters or sets up a new one.
        screen.Prepare(new PriceAlertPrepareParams(alertId, market));
        await screen.Initialize();
        return screen;
    }

    [Fact]
    public async Task Create_saves_a_new_alert_at_the_level_and_update_saves_its_new_level_but_not_an_empty_or_the_current_price()
    {
        var (app, backend) = await Start();
        await using var _ = backend;
        // Analytics, review, theme and dialog services are replaced so the details screen can be
        // resolved and run without real platform services.
        app.Container.RegisterInstance<IAnalyticsTracker>(new Tracker());
        app.Container.RegisterInstance(Fake.Of<IInAppReviewService>());
        app.Container.RegisterInstance(Fake.Of<IThemeRepository>());
        app.Container.RegisterInstance(Fake.Of<IDialogPresenter>()); // not asked: notifications are on
        app.Container.RegisterInstance<IPlatformDeviceInfo>(new Device { PushNotificationsEnabled = true });
        var market = (await app.Container.Resolve<IMarketsRepository>().GetMarketsByIds(new[] { new MarketId(400) })).GetMarketById(new MarketId(400));
        var offer = market.OfferPrice!.Value;
        // Sets the level on the screen first, then asks the command, because whether it can run
        // depends on the level currently entered.
        bool CanRun(PriceAlertDetailsViewModel screen, IMvxCommand command, decimal? level)
        {
            screen.AlertPrice = level;
            return command.CanExecute();
        }

        var create = await Details(app, market);
        Assert.False(CanRun(create, create.CreateButtonCommand, null));
        Assert.False(CanRun(create, create.CreateButtonCommand, offer));
        // For an offer of 1.30, 1.30 is refused and 2.60 is accepted: the level must be set and
        // differ from the current price.
        Assert.True(CanRun(create, create.CreateButtonCommand, offer * 2));
        await ((IMvxAsyncCommand)create.CreateButtonCommand).ExecuteAsync();

        var saved = Assert.Single(backend.Store.FindAccount(100).Alerts);
        // A level above the offer is saved as a buy, at-or-above alert.
        Assert.Equal((400, offer * 2, AlertDirection.Buy, AlertCriterion.AtOrAbove), (saved.MarketId, saved.FillRate, saved.Direction, saved.Criterion));

        var pool = app.Container.Resolve<IPriceAlertPool>();
        await pool.Refresh(); // as a pull on the alerts tab does (the stream may tell of the new alert before the tab listens)
        var alert = (await pool.GetAll()).Single();
        var update = await Details(app, alert.Market, alert.AlertId);
        // Setting offer * 2 again is refused because it is already the saved level.
        Assert.False(CanRun(update, update.UpdateButtonCommand, offer * 2)); // nothing changed
        Assert.True(CanRun(update, update.UpdateButtonCommand, offer * 3));
        await ((IMvxAsyncCommand)update.UpdateButtonCommand).ExecuteAsync();

        // The update changes the existing alert, keeping its id, rather than adding a second one.
        saved = Assert.Single(backend.Store.FindAccount(100).Alerts);
        Assert.Equal((alert.AlertId, offer * 3), (saved.AlertId, saved.FillRate));
        app.Container.Resolve<IStreamingClient>().Dispose();
    }

    /// <summary>
    /// Device info whose push setting the tests can set and that GoToSettings can change.
    /// </summary>
    private sealed class Device : IPlatformDeviceInfo
    {
        public Platform Platform => default;
        public bool PushNotificationsEnabled { get; set; }
        public string OsVersion => "1";
    }

    /// <summary>
    /// Dialog result that reports the given option with its checkbox never checked.
    /// </summary>
    private sealed class Result(DialogOption option) : IDialogResult
    {
        public DialogOption Option => option;
        public bool IsCheckboxChecked => false;
    }

    // The user is asked (notifications are off), goes to the settings and turns them on.
    private sealed class GoToSettings(Device device) : IDialogPresenter
    {
        public List<IDialog> Shown { get; } = new();
        public Task<IDialogResult> Present(IDialog dialog)
        {
            Shown.Add(dialog);
            // Turning the device setting on here mimics the user enabling notifications in
            // settings before returning to the app.
            device.PushNotificationsEnabled = true;
            return Task.FromResult<IDialogResult>(new Result(DialogOption.First));
        }
        /// <summary>
        /// Action sheets are not expected in these tests and answer null.
        /// </summary>
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
    }

    [Fact]
    public async Task Notification_confirmation_saves_the_alerts_push_preference_when_the_user_turns_notifications_on()
    {
        var (app, backend) = await Start();
        await using var _ = backend;
        var device = new Device();
        var dialogs = new GoToSettings(device);
        app.Container.RegisterInstance<IPlatformDeviceInfo>(device);
        app.Container.RegisterInstance<IDialogPresenter>(dialogs);
        var action = app.Container.Resolve<PriceAlertNotificationConfirmationTriggerAction>();

        // The device starts with notifications off, so this call shows the dialog and, through
        // GoToSettings, turns them on.
        await action.ExecuteGuarded(NotificationConfirmationSource.CreatePriceAlert);
        await action.ExecuteGuarded(NotificationConfirmationSource.Alerts); // now on: not asked again

        // Exactly one dialog was shown: the second call found notifications on.
        Assert.Single(dialogs.Shown);
        // Accepting the dialog stores the alerts push preference as On in the client preferences.
        Assert.Equal(ToggleState.On, (await app.Container.Resolve<IClientPreferencesRepository>().Get<ToggleState>("Alerts_Push")).Value);
        app.Container.Resolve<IStreamingClient>().Dispose();
    }

    /// <summary>
    /// Each case gives the alert count, screen state, whether an alert is being created, and
    /// whether the user should be told. Only 20 while creating, not already being created, shows
    /// the message; 19, editing, or a create already in progress do not.
    /// </summary>
    [Theory]
    [InlineData(19, State.Create, false, false)]
    [InlineData(20, State.Create, false, true)]
    [InlineData(25, State.Edit, false, false)]
    [InlineData(25, State.Create, true, false)]
    public async Task Creating_a_price_alert_at_the_limit_of_twenty_tells_the_user_once_they_reached_it(int count, State state, bool beingCreated, bool told)
    {
        var container = AppTests.StartApp().Container;
        var dialogs = new PortfolioTests.Dialogs(null);
        container.RegisterInstance<IDialogPresenter>(dialogs);
        var loc = container.Resolve<ILocalizationProvider>();
        // The screen is a fake that carries only the two properties the action reads.
        var screen = Fake.Of<IPriceAlertDetailsViewModel>(("State", state), ("AlertIsBeingCreated", beingCreated));

        await container.Resolve<IValidatePriceAlertLimitReachedAction>().AttachDataContext(screen).ExecuteGuarded(count);

        // A null title is compared as an empty string. When the user is told, exactly one dialog
        // is expected, with the limit 20 in its localized message and an Ok button.
        Assert.Equal(told ? new[] { ("", loc.GetText("YouReachedMaxPriceAlertsAmountFormat", 20), loc["Ok"]) } : [],
            dialogs.Shown.Select(d => (d.Title ?? "", d.Message, d.FirstButtonText)));
    }
}
