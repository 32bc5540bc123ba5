using DryIoc;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Notifications.ClientMessaging.Services;
using SOLRIRO.Notifications.ClientMessaging.Repositories;
using Xunit;

namespace FenvaRex.Tests;

public class ClientMessagesTests
{
    private static string Message(int id, int priority, bool mandatory, string content) =>
        $"{{\"Id\":{id},\"Priority\":{priority},\"Headline\":\"H{id}\",\"IsMandatory\":{(mandatory ? "true" : "false")},\"Message\":{content}}}";

    [Fact]
    public async Task Client_messages_are_read_mandatory_first_then_by_priority_and_an_unreadable_one_is_skipped()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));
        var body = "\"{\\\"response_type\\\":0,\\\"responses\\\":[\\\"ok\\\"],\\\"content\\\":\\\"hello\\\"}\"";
        var server = RestClientFactoryTests.ReplyOnce(listener,
            $"{{\"ClientCommunicationMessages\":[{Message(1, 1, false, body)},{Message(2, 5, true, body)},{Message(3, 0, true, "\"not json\"")},{Message(4, 2, true, body)}]}}");

        var repository = app.Container.Resolve<IClientMessagingRepository>();
        Assert.True(await repository.FetchClientMessagesAsync());

        Assert.Equal("/tradingapi/v2/message/ClientCommunicationMessages", (await server).Path);
        Assert.Equal(new[] { 4, 2, 1 }, repository.ClientMessages.Select(m => m.Id));
        Assert.Equal(("H4", "hello", "ok"), (repository.ClientMessages[0].Headline, repository.ClientMessages[0].Message.Content, repository.ClientMessages[0].Message.Responses.Single()));
    }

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

    [Fact] // cfd has an Ok message and one that asks for a radio answer
    public async Task Client_messages_are_shown_and_their_answers_reach_the_server_which_drops_them()
    {
        var app = AppTests.StartApp();
        var dialogs = new Dialogs();
        app.Container.RegisterInstance<IDialogPresenter>(dialogs);
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");

        await app.Container.Resolve<IClientMessagingService>().ShowAllMessagesAsync();

        Assert.Equal(new[] { "Trading hours over the holidays: Markets close early on 24 December.",
            "Statements: How would you like to receive your statements? [Email, Post]" }, dialogs.Shown);
        Assert.Empty(backend.Store.FindUser("cfd").Messages);
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }
}
