using DryIoc;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Actions.Users.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using SOLRIRO.Shared.Abstractions.Services;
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
}
