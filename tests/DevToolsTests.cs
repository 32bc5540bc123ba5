using DryIoc;
using FenvaRex.Mobile.Core.Config;
using MvvmCross.ViewModels;
using SOLRIRO.DevTools.ViewModels;
using SOLRIRO.Shared.Abstractions.Dev;
using Xunit;

namespace FenvaRex.Tests;

public class DevToolsTests
{
    // The platform's developer options in a store release: hidden.
    private class StoreRelease : IDevOptionsService
    {
        public bool DevOptionsVisible => false;
        public void SwitchEnvironment(EnvironmentConfig.EnvironmentType environment) { }
    }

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
}
