using DryIoc;
using FenvaRex.Mobile.Core.Config;
using MvvmCross.ViewModels;
using SOLRIRO.DevTools.PresentationObjects;
using SOLRIRO.DevTools.ViewModels;
using SOLRIRO.Shared.Abstractions.Dev;
using Xunit;

namespace FenvaRex.Tests;

public class DevToolsTests
{
    // The platform's developer options.
    private class DevOptions(bool visible) : IDevOptionsService
    {
        public List<EnvironmentConfig.EnvironmentType> Switched { get; } = new();
        public bool DevOptionsVisible => visible;
        public void SwitchEnvironment(EnvironmentConfig.EnvironmentType environment) => Switched.Add(environment);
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
        var screen = await OpenTestAccounts(new DevOptions(false));

        Assert.Empty(screen.Accounts);
        Assert.Equal("Account selector is not available for store release.", screen.ErrorText);
    }

    [Fact]
    public async Task Select_and_login_switches_to_the_accounts_environment_while_select_only_fills_the_credentials()
    {
        var devOptions = new DevOptions(true);
        var screen = await OpenTestAccounts(devOptions);
        var account = new TestAccountCredentialsPO("demo1", "secret", "CFD demo", (EnvironmentConfig.EnvironmentType)3);

        await screen.SelectCommand.ExecuteAsync(account);
        Assert.Empty(devOptions.Switched);

        await screen.SelectAndLoginCommand.ExecuteAsync(account);
        Assert.Equal(new[] { (EnvironmentConfig.EnvironmentType)3 }, devOptions.Switched);
    }
}
