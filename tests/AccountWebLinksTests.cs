using DryIoc;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Actions.Users.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using SOLRIRO.Shared.Abstractions.Services;
using FenvaRex.Mobile.Core.Messenger.Messages;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Shared.Abstractions.Actions.Account;
using SOLRIRO.Shared.Abstractions.PresentationObjects.Account;
using Xunit;

namespace FenvaRex.Tests;

public class AccountWebLinksTests
{
    private sealed class Platform : IMvxViewPresenter, ISecureBrowserService, IBackNavigationService, IDialogPresenter
    {
        public List<object> Events { get; } = new();
        public Task<bool> Show(MvxViewModelRequest request)
        {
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
        public void Close(Type viewModelType) => Events.Add(viewModelType);
        public void CloseAll() => Events.Add("all");
        public Task<IDialogResult> Present(IDialog dialog) => Task.FromResult<IDialogResult>(new Accept());
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
    }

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
        var accounts = user.LoggedInAccountInformation;

        await app.Container.Resolve<IRequestPermissionForTradingCryptoAction>().ExecuteGuarded();

        var host = app.Container.Resolve<IInterestingItemsRepository>().GetItem("mobileHostName");
        Assert.Equal(host + "/AddPermission", platform.Events[0]);
        var page = Assert.IsType<WebBrowserViewModel>(platform.Events[1]);
        Assert.Equal(host + "/AddPermission", page.Url);
        await page.CloseWebViewCommand.ExecuteAsync();
        Assert.Equal(typeof(WebBrowserViewModel), platform.Events[2]);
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
        Assert.Equal(host + "/funds/add?user=cfd&session=session-cfd&account=100", await action.ExecuteGuarded(FundsActionType.Add));
        Assert.Equal(host + "/funds/withdraw?user=cfd&session=session-cfd&account=100", await action.ExecuteGuarded(FundsActionType.Withdraw));
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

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
    public async Task Account_switch_offers_the_client_accounts_and_loads_the_chosen_one()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app); // cfd has a second client account, 101
        var dialogs = new ChooseAccount(101);
        app.Container.RegisterInstance<IDialogPresenter>(dialogs);
        var user = await BackendStartTests.SignIn(app, "cfd");
        var switched = 0;
        using var token = app.Container.Resolve<IMvxMessenger>().Subscribe<AccountSwitchedMessage>(_ => switched++);

        await app.Container.Resolve<IHandleSwitchAccountAction>().ExecuteGuarded();

        Assert.Equal(new[] { 100, 101 }, dialogs.Offered);
        Assert.Equal((101, 403, 1), (user.CurrentClientAccountId, user.SelectedTradingAccountId, switched));
        Assert.Equal(101, app.Container.Resolve<IAccountSwitcherPO>().CurrentClientAccountId);
        Assert.Equal("$2,500.00", (await app.Container.Resolve<FenvaRex.Domain.Pools.Interfaces.IMarginPool>().Get()).Cash.FormattedWithCurrencySymbol); // its own figures
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task Account_switch_from_the_open_overview_shows_the_chosen_accounts_figures_and_positions()
    {
        var (app, backend, account, _) = await PortfolioJobsTests.Start("cfd");
        await using var _ = backend;
        app.Container.RegisterInstance<IDialogPresenter>(new ChooseAccount(101));
        PortfolioJobsTests.Trade(backend, account, 403, 401, 2);
        var overview = (ClientFinancialOverviewViewModel)app.Container.Resolve<IMvxViewModelLoader>().LoadViewModel(
            new MvxViewModelRequest(typeof(ClientFinancialOverviewViewModel)), null);
        overview.ViewAppeared();
        overview.Subscribe();
        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();
        await PortfolioJobsTests.Until(() => positions.OpenItems.Count == 1 && overview.Margin?.Cash.FormattedWithCurrencySymbol == "£10,000.00");

        await overview.OpenAccountListCommand.ExecuteAsync();

        await PortfolioJobsTests.Until(() => overview.Margin.Cash.FormattedWithCurrencySymbol == "$2,500.00" && overview.AccountCurrencyIso == "USD"
                                             && overview.AddFundsUrl.EndsWith("account=101") && positions.OpenItems.Count == 0);
        PortfolioJobsTests.Trade(backend, backend.Store.FindAccount(101), 401, 403, 1); // streamed on the account switched to
        await PortfolioJobsTests.Until(() => positions.OpenItems.Count == 1);
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }
}
