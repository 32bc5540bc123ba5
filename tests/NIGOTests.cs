using DryIoc;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.Shared.Abstractions.Services;
using Xunit;

namespace FenvaRex.Tests;

public class NIGOTests
{
    private sealed class Platform : ISecureBrowserService, IDialogPresenter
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

    private sealed class Accept : IDialogResult
    {
        public DialogOption Option => DialogOption.First;
        public bool IsCheckboxChecked => false;
    }

    [Fact]
    public async Task A_NIGO_client_gets_the_login_message_whose_button_opens_the_document_page()
    {
        var platform = new Platform();
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        app.Container.RegisterInstance<ISecureBrowserService>(platform);
        app.Container.RegisterInstance<IDialogPresenter>(platform);

        await BackendStartTests.SignIn(app, "nigo");

        var host = app.Container.Resolve<IInterestingItemsRepository>().GetItem("mobileHostName");
        Assert.Equal(new[] { "LoginNIGOMessageTitle", host + "/DocumentVerification" }, platform.Events);
        var nigo = app.Container.Resolve<INIGOService>();
        Assert.True(nigo.CheckIsNIGO());

        app.Container.Resolve<IStreamingClient>().Dispose();
    }

    [Fact]
    public async Task A_contract_change_streamed_for_the_account_overrides_the_account_data()
    {
        var app = AppTests.StartApp();
        await using var server = new TradingTests.StreamingServer(app);
        var account = UserTests.Account(700, $"[{UserTests.Trading(700, 701, 0, "CFD")}]")
            .Replace("{\"ClientAccountId\":700,", "{\"ClientAccountId\":700,\"ContractId\":70,")
            .Replace("\"LinkedClientAccounts\"", "\"Contracts\":[{\"ContractId\":70,\"IsNIGO\":true}],\"LinkedClientAccounts\"");
        await UserTests.SignIn(app, account);
        var nigo = app.Container.Resolve<INIGOService>();
        Assert.True(nigo.CheckIsNIGO());
        var change = new TaskCompletionSource<ContractChange>(TaskCreationOptions.RunContinuationsAsynchronously);
        nigo.ContractChanged += (_, c) => change.TrySetResult(c);

        nigo.Subscribe();
        Assert.Equal(new[] { "SUB", "RAW", "CONTRACT", "ID.700" }, (await server.ReadLine()).Where((_, i) => i != 1).Take(4));
        await server.Send("U", "CONTRACT", "ID.700", "contract_id=70", "is_nigo=false");

        Assert.False((await change.Task.WaitAsync(TimeSpan.FromSeconds(10))).IsNIGO);
        Assert.False(nigo.CheckIsNIGO());
    }
}
