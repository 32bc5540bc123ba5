using System.Net.Sockets;
using System.Net;
using DryIoc;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Actions.Users.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Config;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Enums.Spotlight;
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Services.Config;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using FenvaRex.Mobile.Core.ViewModels;
using MvvmCross.Presenters.Hints;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Newtonsoft.Json.Linq;
using SOLRIRO.DevTools.ViewModels;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using SOLRIRO.Notifications.ClientMessaging.Services;
using SOLRIRO.Shared.Abstractions.Dev;
using SOLRIRO.Shared.Abstractions.PresentationObjects.Account;
using SOLRIRO.Shared.Abstractions.Services;
using SOLRIRO.Spotlight.Services;
using SOLRIRO.Spotlight.Storage;
using Xunit;

namespace FenvaRex.Tests;

// The account's services: web pages, account switch, financial overview, client messages, NIGO, KPIs, spotlights, dev tools.
public class AccountTests
{
    /// <summary>
    /// Records into one list, in call order, so a test can check both what happened and its
    /// sequence. Dialogs always get the first option and action sheets get null.
    /// </summary>
    private sealed class Platform : IMvxViewPresenter, ISecureBrowserService, IBackNavigationService, IDialogPresenter
    {
        public List<object> Events { get; } = new();
        public Task<bool> Show(MvxViewModelRequest request)
        {
            // A plain MvxViewModelRequest gives null here, but null is still added, so the
            // positions of later events stay fixed.
            Events.Add((request as MvxViewModelInstanceRequest)?.ViewModelInstance);
            return Task.FromResult(true);
        }
        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);
        public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
        public Task OpenAsync(string url)
        {
            Events.Add(url);
            return Task.CompletedTask;
        }
        /// <summary>
        /// The close that takes a type records it; the crypto test expects this as its third event.
        /// </summary>
        public void Close(Type viewModelType) => Events.Add(viewModelType);
        public void CloseAll() => Events.Add("all");
        public Task<IDialogResult> Present(IDialog dialog) => Task.FromResult<IDialogResult>(new Accept());
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
    }

    /// <summary>
    /// A dialog answer that picks the first option and leaves the checkbox unticked.
    /// </summary>
    private sealed class Accept : IDialogResult
    {
        public DialogOption Option => DialogOption.First;
        public bool IsCheckboxChecked => false;
    }

    [Fact]
    public async Task Crypto_permission_request_opens_the_enable_page_and_its_closing_reloads_the_accounts()
    {
        var platform = new Platform();
        var app = AppTests.StartApp(platform);
        await using var backend = await BackendStartTests.StartBackend(app);
        app.Container.RegisterInstance<ISecureBrowserService>(platform);
        app.Container.RegisterInstance<IBackNavigationService>(platform);
        app.Container.RegisterInstance<IDialogPresenter>(platform);
        var user = await BackendStartTests.SignIn(app, "cfd");
        // Kept so NotSame can later show that the account information was replaced by a reload.
        var accounts = user.LoggedInAccountInformation;

        await app.Container.Resolve<IRequestPermissionForTradingCryptoAction>().ExecuteGuarded();

        var host = app.Container.Resolve<IInterestingItemsRepository>().GetItem("mobileHostName");
        // The first event is the secure browser opening the page on the mobile host; the second is
        // the page's view model being shown.
        Assert.Equal(host + "/AddPermission", platform.Events[0]);
        var page = Assert.IsType<WebBrowserViewModel>(platform.Events[1]);
        Assert.Equal(host + "/AddPermission", page.Url);
        await page.CloseWebViewCommand.ExecuteAsync();
        // Closing the page records its type as the third event.
        Assert.Equal(typeof(WebBrowserViewModel), platform.Events[2]);
        // Closing is expected to reload the accounts into a new object while the client account
        // stays 100.
        Assert.NotSame(accounts, user.LoggedInAccountInformation);
        Assert.Equal(100, user.CurrentClientAccountId);
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task Funds_pages_are_on_the_mobile_host_with_the_session_user_and_client_account()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        var action = app.Container.Resolve<ICreateFundsUrlAction>();

        var host = app.Container.Resolve<IInterestingItemsRepository>().GetItem("mobileHostName");
        // The session value comes from SignIn, which passes "session-" plus the user name, so user
        // cfd gives session=session-cfd; account=100 is cfd's client account.
        Assert.Equal(host + "/funds/add?user=cfd&session=session-cfd&account=100", await action.ExecuteGuarded(FundsActionType.Add));
        Assert.Equal(host + "/funds/withdraw?user=cfd&session=session-cfd&account=100", await action.ExecuteGuarded(FundsActionType.Withdraw));
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    /// <summary>
    /// Records the Ids of every action sheet option in order and answers with the one whose Id
    /// equals id; Single throws when none or several match. Dialogs get null.
    /// </summary>
    private sealed class ChooseAccount(int id) : IDialogPresenter
    {
        public List<int> Offered { get; } = new();
        public Task<IDialogResult> Present(IDialog dialog) => Task.FromResult<IDialogResult>(null);
        public Task<IActionSheetOption> Present(IActionSheet actionSheet)
        {
            Offered.AddRange(actionSheet.Options.Select(option => option.Id));
            return Task.FromResult(actionSheet.Options.Single(option => option.Id == id));
        }
    }

    [Fact]
    public async Task Account_switch_from_the_open_overview_offers_the_client_accounts_and_shows_the_chosen_accounts_figures_and_positions()
    {
        var (app, backend, account, _) = await PortfolioTests.Start("cfd");
        await using var _ = backend;
        var dialogs = new ChooseAccount(101); // cfd has a second client account, 101
        app.Container.RegisterInstance<IDialogPresenter>(dialogs);
        // A trade on the first account gives the positions list the one open item waited for
        // below.
        PortfolioTests.Trade(backend, account, 403, 401, 2);
        // Loading through the loader runs Prepare and Initialize. With no view, the test calls the
        // appearance and subscription steps itself.
        var overview = (ClientFinancialOverviewViewModel)app.Container.Resolve<IMvxViewModelLoader>().LoadViewModel(
            new MvxViewModelRequest(typeof(ClientFinancialOverviewViewModel)), null);
        overview.ViewAppeared();
        overview.Subscribe();
        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();
        // Until checks every 50 ms for up to 15 s and then asserts the condition, so a slow update
        // fails the test rather than hanging it.
        await AppTests.Until(() => positions.OpenItems.Count == 1 && overview.Margin?.Cash.FormattedWithCurrencySymbol == "£10,000.00");

        // The command shows the ChooseAccount action sheet, which picks 101.
        await overview.OpenAccountListCommand.ExecuteAsync();

        // After the switch, the figures, the currency, the funds URL and the positions are all
        // expected to follow account 101, whose positions start empty.
        await AppTests.Until(() => overview.Margin.Cash.FormattedWithCurrencySymbol == "$2,500.00" && overview.AccountCurrencyIso == "USD"
                                             && overview.AddFundsUrl.EndsWith("account=101") && positions.OpenItems.Count == 0);
        // Both client accounts are offered, in this order.
        Assert.Equal(new[] { 100, 101 }, dialogs.Offered);
        var user = app.Container.Resolve<IUserRepository>().GetUser();
        // The user's client account, its selected trading account and the account switcher are
        // expected to agree on the new account.
        Assert.Equal((101, 403, 101), (user.CurrentClientAccountId, user.SelectedTradingAccountId, app.Container.Resolve<IAccountSwitcherPO>().CurrentClientAccountId));
        PortfolioTests.Trade(backend, backend.Store.FindAccount(101), 401, 403, 1); // streamed on the account switched to
        await AppTests.Until(() => positions.OpenItems.Count == 1);
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    /// <summary>
    /// Every colour key gives black, so a value the header wraps in a font tag carries #000000.
    /// </summary>
    private class LightTheme : IThemeRepository
    {
        public Theme CurrentTheme => Theme.Light;

        public System.Drawing.Color this[string colorKey] => System.Drawing.Color.Black;
    }

    [Fact]
    public async Task Customisation_previews_the_accounts_margin_and_saves_the_options_order_for_the_account_type()
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance<IThemeRepository>(new LightTheme());
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        PortfolioTests.Trade(backend, backend.Store.FindAccount(100), 400, 401, 1000); // a P&L to show

        // The loader only starts Initialize inside InitializeTask, so the test awaits that task
        // before reading the header.
        var screen = (ClientFinancialOverviewCustomisationViewModel)app.Container.Resolve<IMvxViewModelLoader>().LoadViewModel(
            new MvxViewModelRequest(typeof(ClientFinancialOverviewCustomisationViewModel)), null);
        await screen.InitializeTask.Task;
        var header = (ClientFinancialOverviewHeaderPO)screen.ClientFinancialOverviewHeaderPO;
        // The default visible order for this account type.
        Assert.Equal((ClientFinancialOverviewOptionType.NetEquity, ClientFinancialOverviewOptionType.PnL, ClientFinancialOverviewOptionType.AvailableToTrade),
            (header.FirstOption, header.SecondOption, header.ThirdOption));
        Assert.Equal(header.Margin.NetEquity.FormattedWithCurrencySymbol, header.FirstValue);
        // The P&L value is wrapped in a font tag whose colour comes from LightTheme.
        Assert.Equal($"<font color=\"#000000\">{header.Margin.OpenTradeEquity.FormattedWithCurrencySymbol}</font>", header.SecondValue);

        // Cash (below the not-visible separator) is dragged to the top of the shown options: the third one drops out.
        var cash = screen.ClientFinancialOverviewOptions.IndexOf(screen.ClientFinancialOverviewOptions.Single(o => o.ClientFinancialOverviewOptionType == ClientFinancialOverviewOptionType.Cash));
        // Moves the option from Cash's current index to index 2 of the list.
        screen.UpdateOptionsOrder.Execute(new ListItemMoveIndices(cash, 2));

        Assert.Equal((ClientFinancialOverviewOptionType.Cash, ClientFinancialOverviewOptionType.NetEquity, ClientFinancialOverviewOptionType.PnL),
            (header.FirstOption, header.SecondOption, header.ThirdOption));
        Assert.Equal(header.Margin.Cash.FormattedWithCurrencySymbol, header.FirstValue);
        // Reads the options back through the strategy context to check that the new order was
        // saved for the Default type, not only shown.
        var saved = app.Container.Resolve<IClientFinancialOverviewOptionStrategyContext>().CreateClientFinancialOverviewOptionsFor(ClientFinancialOverviewType.Default);
        Assert.Equal(new[] { ClientFinancialOverviewOptionType.Cash, ClientFinancialOverviewOptionType.NetEquity, ClientFinancialOverviewOptionType.PnL },
            saved.Where(o => o.IsVisible).Select(o => o.ClientFinancialOverviewOptionType));
        // AvailableToTrade, pushed out of the shown three, is saved as not visible.
        Assert.False(saved.Single(o => o.ClientFinancialOverviewOptionType == ClientFinancialOverviewOptionType.AvailableToTrade).IsVisible);
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    /// <summary>
    /// Records each dialog as "Title: Message" and each action sheet with its option titles in
    /// brackets. Dialogs are answered with this object (first option, unticked) and action sheets
    /// with their second option, so the statements sheet [Email, Post] gets Post; a sheet with
    /// fewer than two options throws.
    /// </summary>
    private sealed class Dialogs : IDialogPresenter, IDialogResult
    {
        public List<string> Shown { get; } = new();
        public DialogOption Option => DialogOption.First;
        public bool IsCheckboxChecked => false;
        public Task<IDialogResult> Present(IDialog dialog)
        {
            Shown.Add($"{dialog.Title}: {dialog.Message}");
            return Task.FromResult<IDialogResult>(this);
        }
        public Task<IActionSheetOption> Present(IActionSheet actionSheet)
        {
            Shown.Add($"{actionSheet.Title}: {actionSheet.Message} [{string.Join(", ", actionSheet.Options.Select(o => o.Title))}]");
            return Task.FromResult(actionSheet.Options[1]);
        }
    }

    [Fact] // cfd has an Ok message and one that asks for a radio answer; given a mandatory one and an unreadable one
    public async Task Client_messages_are_shown_mandatory_first_then_by_priority_and_their_answers_reach_the_server_which_drops_them()
    {
        var app = AppTests.StartApp();
        var dialogs = new Dialogs();
        app.Container.RegisterInstance<IDialogPresenter>(dialogs);
        await using var backend = await BackendStartTests.StartBackend(app);
        var messages = backend.Store.FindUser("cfd").Messages;
        // Mandatory, but its text is not JSON: it is expected to be neither shown nor dropped.
        messages.Add(new ClientCommunicationMessageDTO { Id = 3, Priority = 0, IsMandatory = true, Headline = "Unreadable", Message = "not json" });
        // A mandatory message with no responses; its content is the text the dialog shows.
        messages.Add(new ClientCommunicationMessageDTO { Id = 4, Priority = 3, IsMandatory = true, Headline = "Terms",
            Message = "{\"response_type\":\"None\",\"responses\":[],\"content\":\"Our terms change.\"}" });
        await BackendStartTests.SignIn(app, "cfd");

        await app.Container.Resolve<IClientMessagingService>().ShowAllMessagesAsync();

        // The mandatory Terms message comes before cfd's own two messages; those two then come in
        // priority order. The unreadable message is absent.
        Assert.Equal(new[] { "Terms: Our terms change.", "Trading hours over the holidays: Markets close early on 24 December.",
            "Statements: How would you like to receive your statements? [Email, Post]" }, dialogs.Shown);
        // Every answered message is removed by the server, so only message 3 remains.
        Assert.Equal(3, Assert.Single(messages).Id);
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    /// <summary>
    /// Records opened URLs and dialog titles in one list, so the test can check that the page opens
    /// after the dialog.
    /// </summary>
    private sealed class NigoPlatform : ISecureBrowserService, IDialogPresenter
    {
        public List<string> Events { get; } = new();
        public Task OpenAsync(string url)
        {
            Events.Add(url);
            return Task.CompletedTask;
        }
        public Task<IDialogResult> Present(IDialog dialog)
        {
            Events.Add(dialog.Title);
            return Task.FromResult<IDialogResult>(new Accept());
        }
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
    }

    [Fact]
    public async Task A_NIGO_client_gets_the_login_message_whose_button_opens_the_document_page_until_a_streamed_contract_change_clears_it()
    {
        var platform = new NigoPlatform();
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        app.Container.RegisterInstance<ISecureBrowserService>(platform);
        app.Container.RegisterInstance<IDialogPresenter>(platform);
        // The backend streams no contract change: the app streams from a server of this test.
        var streaming = new TcpListener(IPAddress.Loopback, 0);
        streaming.Start();
        // The test expects the app to stream from this listener rather than from the backend.
        app.Container.RegisterInstance<IStreamingSettings>(new StreamingSettings($"http://127.0.0.1:{((IPEndPoint)streaming.LocalEndpoint).Port}", null, null, null));

        await BackendStartTests.SignIn(app, "nigo");

        var host = app.Container.Resolve<IInterestingItemsRepository>().GetItem("mobileHostName");
        // The login dialog's title comes first; the accepted first option then opens the document
        // page on the mobile host.
        Assert.Equal(new[] { "LoginNIGOMessageTitle", host + "/DocumentVerification" }, platform.Events);
        var nigo = app.Container.Resolve<INIGOService>();
        Assert.True(nigo.CheckIsNIGO());
        // Every wait on the socket and on the event below is bounded by this, so a missing message
        // fails with a timeout.
        var wait = TimeSpan.FromSeconds(10);
        using var connection = await streaming.AcceptTcpClientAsync().WaitAsync(wait);
        var reader = new StreamReader(connection.GetStream());
        string[] sub;
        // Reads tab-separated lines until one is a subscription whose fourth field is CONTRACT;
        // other subscriptions are skipped.
        do sub = (await reader.ReadLineAsync().WaitAsync(wait)).Split('\t');
        while (sub is not ["SUB", _, _, "CONTRACT", ..]);
        // The fifth field names the item subscribed to.
        Assert.Equal("ID.700", sub[4]);
        // RunContinuationsAsynchronously keeps TrySetResult from running the rest of the test
        // inside the event handler.
        var change = new TaskCompletionSource<ContractChange>(TaskCreationOptions.RunContinuationsAsynchronously);
        nigo.ContractChanged += (_, c) => change.TrySetResult(c);
        // An update for the subscribed item with is_nigo=false; AutoFlush sends it at once.
        await new StreamWriter(connection.GetStream()) { AutoFlush = true }.WriteAsync("U\tCONTRACT\tID.700\tcontract_id=70\tis_nigo=false\n");

        Assert.False((await change.Task.WaitAsync(wait)).IsNIGO);
        // After the change, the service no longer reports the client as NIGO.
        Assert.False(nigo.CheckIsNIGO());
        app.Container.Resolve<IStreamingClient>().Dispose();
        streaming.Stop();
    }

    // The platform's developer options in a store release: hidden.
    private class StoreRelease : IDevOptionsService
    {
        public bool DevOptionsVisible => false;
        /// <summary>
        /// Switching the environment does nothing here.
        /// </summary>
        public void SwitchEnvironment(EnvironmentConfig.EnvironmentType environment) { }
    }

    /// <summary>
    /// Starts an app without a backend or sign-in. Passing a Parameter makes the loader use its
    /// parameter overload, which also calls Prepare with it before Initialize, whose task is
    /// awaited.
    /// </summary>
    private static async Task<TestAccountsCredentialsViewModel> OpenTestAccounts(IDevOptionsService devOptions)
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance(devOptions);
        var screen = (TestAccountsCredentialsViewModel)app.Container.Resolve<IMvxViewModelLoader>().LoadViewModel(
            new MvxViewModelRequest(typeof(TestAccountsCredentialsViewModel)), new TestAccountsCredentialsViewModel.Parameter(), null);
        await screen.InitializeTask.Task;
        return screen;
    }

    [Fact]
    public async Task Test_accounts_screen_in_a_store_release_lists_no_accounts_and_says_why()
    {
        var screen = await OpenTestAccounts(new StoreRelease());

        Assert.Empty(screen.Accounts);
        Assert.Equal("Account selector is not available for store release.", screen.ErrorText);
    }

    [Fact]
    public void Turning_spotlights_off_marks_every_screen_shown_and_keeps_them_shown_until_turned_on_again()
    {
        // No backend is needed: spotlight state lives in the app's local storage.
        var container = AppTests.StartApp().Container;
        var interactor = container.Resolve<ISpotlightInteractor>();
        var storage = container.Resolve<ISpotlightStorage>();
        Assert.True(storage.IsSpotlightEnabled);
        Assert.Empty(storage.ShownSpotlights);

        interactor.IsSpotlightEnabled = false;
        // With spotlights off, this call is expected to store the Watchlist screen as shown and to
        // keep the setting off in storage.
        interactor.MarkAllAsUnseen();
        Assert.Equal(new[] { SpotlightScreen.Watchlist }, storage.ShownSpotlights);
        Assert.False(storage.IsSpotlightEnabled);

        interactor.IsSpotlightEnabled = true;
        // Turning spotlights on again is expected to clear the shown list.
        Assert.Empty(storage.ShownSpotlights);
        // The condition is true, so hiding the Watchlist is expected to store it as shown.
        interactor.Hide(SpotlightScreen.Watchlist).If(() => true);
        // A fresh resolve of the storage is expected to see the same state.
        Assert.Equal(new[] { SpotlightScreen.Watchlist }, container.Resolve<ISpotlightStorage>().ShownSpotlights);
    }

    [Fact]
    public async Task A_cash_equity_user_opening_price_alerts_has_the_watchlist_spotlight_stored_as_shown()
    {
        var app = AppTests.StartApp();
        // Fakes return completed tasks and default values and count the calls made to them, so
        // these services only let the screen be built.
        app.Container.RegisterInstance(AppTests.Fake.Of<FenvaRex.Mobile.Core.Services.Interfaces.IDialogPresenter>());
        app.Container.RegisterInstance(AppTests.Fake.Of<SOLRIRO.Shared.Abstractions.Services.ISecureBrowserService>());
        app.Container.RegisterInstance(AppTests.Fake.Of<FenvaRex.Mobile.Core.Services.Interfaces.IBackNavigationService>());
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "equity");

        // Only resolving the view model, with no Initialize, is expected to store the spotlight.
        app.Container.Resolve<SOLRIRO.PriceAlerts.Application.ViewModels.PriceAlertsViewModel>();

        Assert.Equal(new[] { SpotlightScreen.Watchlist }, app.Container.Resolve<ISpotlightStorage>().ShownSpotlights);
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task Ten_finished_measurements_are_posted_to_the_statistics_endpoint_under_the_platforms_name_and_a_cancelled_one_is_not()
    {
        // Turns performance metrics on for this test; finally clears it so later tests, which run
        // one at a time, start without it.
        Environment.SetEnvironmentVariable(ConfigService.PerformanceMetricsVariable, "true");
        try
        {
            var app = AppTests.StartApp();
            // The fake's Platform property returns iOS, which gives the XAMiOS- prefix expected in
            // the metric names.
            app.Container.RegisterInstance(AppTests.Fake.Of<IPlatformDeviceInfo>(("Platform", FenvaRex.Mobile.Core.Enums.Platforms.Platform.iOS)));
            await using var backend = await BackendStartTests.StartBackend(app);
            await BackendStartTests.SignIn(app, "cfd");
            // Recording starts after sign-in, so only requests sent from here on are seen.
            var sent = BackendStartTests.Sent.By(app);
            var kpi = app.Container.Resolve<IPerformanceKPIService>();

            // A chart measurement is cancelled before it ends and is expected not to be posted.
            kpi.StartMeasureChart();
            kpi.CancelMeasureChart();
            kpi.EndMeasureChart();
            // Ten deal-time measurements, expected as exactly ten posted entries.
            for (var i = 0; i < 10; i++)
            {
                kpi.StartMeasureDealTime();
                kpi.EndMeasureDealTime();
            }

            await AppTests.Until(() => sent.Requests.Any(r => r.StartsWith("POST /tradingapi/statistics/performance ")));
            // A recorded request reads "METHOD path body", so splitting at the first two spaces
            // leaves the JSON body as the third part.
            var posted = JObject.Parse(sent.Requests.Single(r => r.StartsWith("POST /tradingapi/statistics/performance ")).Split(' ', 3)[2])["ProfileEntry"]!;
            // Each entry is expected to carry the platform-prefixed metric name and a millisecond
            // unit.
            Assert.Equal(Enumerable.Repeat(("XAMiOS-DealTime", "millisecond"), 10),
                posted.Select(e => ((string)e["MetricName"], (string)e["MetricUnit"])));
            app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
        }
        finally
        {
            Environment.SetEnvironmentVariable(ConfigService.PerformanceMetricsVariable, null);
        }
    }
}
