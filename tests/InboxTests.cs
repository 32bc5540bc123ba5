/*
 * Checks the inbox screen's delete, undo and expiry flow against a recorded platform inbox. The
 * screen lists campaigns by sort order; a delete removes the row at once and posts a snackbar.
 * Tapping the snackbar's action puts the row back in place, while letting the snackbar expire
 * deletes the campaign from the platform inbox and clears the screen's pending removals.
 */
using DryIoc;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Menu;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Xunit;

namespace FenvaRex.Tests;

public class InboxTests
{
    // The platform's message inbox: the campaigns it holds; deletions are recorded.
    private class Inbox(params IInboxCampaignPO[] campaigns) : ILocalyticsInboxService
    {
        /// <summary>
        /// Campaign ids in the order Delete was called.
        /// </summary>
        public List<long> Deleted { get; } = new();
        public Task<IReadOnlyList<IInboxCampaignPO>> GetInboxCampaigns() => Task.FromResult<IReadOnlyList<IInboxCampaignPO>>(campaigns);
        public Task MarkAsRead(IInboxCampaignPO inboxCampaignPO) => Task.CompletedTask;
        public Task Delete(IInboxCampaignPO inboxCampaignPO)
        {
            Deleted.Add(inboxCampaignPO.CampaignId);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sort order first, then id; the title is "T" plus the id.
    /// </summary>
    private static InboxCampaignPO Campaign(long sortOrder, long id) => new(new CommonInboxCampaign(sortOrder, id, $"T{id}", "", "", 0, null));

    [Fact]
    public async Task Removed_campaign_comes_back_on_undo_and_is_deleted_from_the_platform_inbox_when_its_snackbar_expires()
    {
        var app = AppTests.StartApp();
        // Given out of order; the screen shows them by sort order: 10, 20, 30.
        var inbox = new Inbox(Campaign(2, 20), Campaign(1, 10), Campaign(3, 30));
        app.Container.RegisterInstance<ILocalyticsInboxService>(inbox);
        var snackbars = new List<SnackbarMessage>();
        // A strong reference keeps the method-group handler alive for the whole test; disposing
        // the token at the end unsubscribes it.
        using var _ = app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(snackbars.Add, MvxReference.Strong);
        var screen = (InboxCampaignsViewModel)app.Container.Resolve<IMvxViewModelLoader>().LoadViewModel(
            new MvxViewModelRequest(typeof(InboxCampaignsViewModel)), null);
        await screen.InitializeTask.Task;
        Assert.Equal(new long[] { 10, 20, 30 }, screen.InboxCampaigns.Select(c => c.CampaignId));

        // Removes the middle row (20) from the list, posting the first snackbar.
        await screen.DeleteInboxCampaignCommand.ExecuteAsync(screen.InboxCampaigns[1]);
        Assert.Equal(new long[] { 10, 30 }, screen.InboxCampaigns.Select(c => c.CampaignId));
        // The undo action returns 20 between 10 and 30; the platform inbox is not touched.
        await Assert.Single(snackbars).Payload.ActionButtonTappedCommand.ExecuteAsync();
        Assert.Equal(new long[] { 10, 20, 30 }, screen.InboxCampaigns.Select(c => c.CampaignId));

        await screen.DeleteInboxCampaignCommand.ExecuteAsync(screen.InboxCampaigns[0]);
        // The second snackbar, from deleting 10; its expiry is when the platform delete happens.
        await snackbars[1].Payload.SnackbarExpiredCommand.ExecuteAsync();
        Assert.Equal(new long[] { 20, 30 }, screen.InboxCampaigns.Select(c => c.CampaignId));
        Assert.Equal(new long[] { 10 }, inbox.Deleted);
        Assert.Empty(screen.InboxCampaignsToBeRemoved);
    }
}
