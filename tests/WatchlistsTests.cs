/*
 * Exercises the watchlist screens and services against the in-process backend. The name prompt
 * runs on an app of its own, while the tab, add-to-watchlist, manage and quick trade flows run on
 * a signed-in one. RecordingViews stands in for both the presenter and the dialog presenter: it
 * queues each shown screen for Next and answers every dialog with its first option. Where a test
 * passes a ConsolePresenter, RecordingViews also forwards shows and closes to it, so the screens'
 * own view events run. Results are checked both on the view models and in the backend's store,
 * read back by account.
 */
using DryIoc;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.Dialogs.TextInputPrompt;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.ViewModels;
using System.Threading.Channels;
using FenvaRex.Domain.Values;
using SOLRIRO.Watchlists.Contracts.Actions;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using SOLRIRO.Shared.Abstractions.Services;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using FenvaRex.Mobile.Core.Models.Common;
using MvvmCross.Commands;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Watchlists.Application;
using FenvaRex.Host;
using FenvaRex.Mobile.Core.Messenger.Messages;
using MvvmCross.Plugin.Messenger;
using Xunit;

namespace FenvaRex.Tests;

public class WatchlistsTests
{
    /// <summary>
    /// The cap used on waits for screens, results, commands and initialisation in this file.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

    private class RecordingViews : IMvxViewPresenter, IDialogPresenter
    {
        /// <summary>
        /// Every presented dialog is kept, in the order it was presented.
        /// </summary>
        public List<IDialog> Dialogs { get; } = new();
        public Task<IDialogResult> Present(IDialog dialog)
        {
            Dialogs.Add(dialog);
            // Every dialog is answered at once with its first option and the checkbox unchecked.
            return Task.FromResult<IDialogResult>(new Chosen(DialogOption.First));
        }
        /// <summary>
        /// Action sheets get a null choice.
        /// </summary>
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
        /// <summary>
        /// Unbounded, so the writes made in Show never block or fail.
        /// </summary>
        private readonly Channel<IMvxViewModel> _shown = Channel.CreateUnbounded<IMvxViewModel>();
        /// <summary>
        /// Fails with a timeout if no screen is shown within Wait.
        /// </summary>
        public Task<IMvxViewModel> Next() => _shown.Reader.ReadAsync().AsTask().WaitAsync(Wait);
        // The screens are shown by the program's presenter (its views get their events) where a test gives it.
        public ConsolePresenter Platform { get; init; }
        public Task<bool> Show(MvxViewModelRequest request)
        {
            // The screen is queued before the platform presenter sees it.
            _shown.Writer.TryWrite(((MvxViewModelInstanceRequest)request).ViewModelInstance);
            // Without a platform presenter, the show simply reports success.
            return Platform?.Show(request) ?? Task.FromResult(true);
        }
        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);
        public Task<bool> Close(IMvxViewModel viewModel) => Platform?.Close(viewModel) ?? Task.FromResult(true);
    }

    /// <summary>
    /// The dialog reply; its checkbox defaults to unchecked.
    /// </summary>
    private sealed record Chosen(DialogOption Option, bool IsCheckboxChecked = false) : IDialogResult;

    // As the watchlists screen does for "create watchlist": the name prompt, opened for a result.
    private static async Task<(WatchlistNameInputPromptViewModel Prompt, Task<IWatchlistNameInputPromptResult> Result, App App)> OpenNamePrompt(
        string currentName, params string[] existing)
    {
        // A bare App rather than StartApp: the presenter is registered before Initialize so that
        // navigation uses it, and no backend or sign-in is needed.
        var app = new App();
        var views = new RecordingViews();
        app.Container.RegisterInstance<IMvxViewPresenter>(views);
        app.Initialize();
        // The arguments are the title, the label, the button text, the names already in use and
        // the name being edited.
        var parameter = new WatchlistNameInputPromptParameter("Create watchlist", "Name", "Create", existing, currentName);
        // Navigate's task completes with the prompt's result once the prompt closes, so it is kept
        // and not awaited.
        var result = app.Container.Resolve<IExtendedMvxNavigationService>()
            .Navigate<WatchlistNameInputPromptViewModel, IWatchlistNameInputPromptParameter, IWatchlistNameInputPromptResult>(parameter, InvocationOrigin.Watchlist);
        var prompt = Assert.IsType<WatchlistNameInputPromptViewModel>(await views.Next());
        return (prompt, result, app);
    }

    [Fact]
    public async Task Name_prompt_cancel_hands_back_an_unsuccessful_empty_result()
    {
        var (prompt, result, _) = await OpenNamePrompt("Main");

        prompt.WatchlistName = "Metals";
        // Cancelling discards the name typed above.
        prompt.CancelCommand.Execute(null);

        var reply = Assert.IsType<WatchlistNameInputPromptResult>(await result.WaitAsync(Wait));
        // The result text, close origin and success flag are compared as one tuple.
        Assert.Equal(("", TextInputCloseOrigin.Cancel, false), (reply.Result, reply.CloseOrigin, reply.IsSuccessful));
    }

    [Theory]
    [InlineData("   ", false, false)]
    [InlineData(" main ", false, false)] // unchanged name (rename), case and spaces ignored
    [InlineData(" fx ", false, true)] // taken by another watchlist
    [InlineData("Metals", true, false)]
    public async Task Name_prompt_submits_only_a_new_name_that_no_other_watchlist_has(string typed, bool canSubmit, bool takenMessage)
    {
        // Edits "Main" while "Main", "Indices" and "FX " are in use. " fx " clashing with "FX "
        // shows that case and spaces are ignored on both sides.
        var (prompt, _, app) = await OpenNamePrompt("Main", "Main", "Indices", "FX ");

        prompt.WatchlistName = typed;

        // Whitespace alone, or the current name in another case, cannot be submitted.
        Assert.Equal(canSubmit, prompt.SubmitCommand.CanExecute(null));
        // The taken message is looked up from the localization provider; in every other case the
        // error is empty.
        Assert.Equal(takenMessage ? app.Container.Resolve<ILocalizationProvider>()["NameIsTaken"] : "", prompt.ErrorMessage);
    }

    [Fact]
    public async Task Add_to_watchlists_puts_the_market_on_the_chosen_watchlist_and_takes_it_off_again()
    {
        var (app, views, backend) = await SignedIn();
        await using var _ = backend;
        // Account 100 belongs to the default cfd user. The Indices watchlist is looked up by its
        // description so that its id can be kept.
        var indices = backend.Store.FindAccount(100).Watchlists.Single(w => w.WatchlistDescription == "Indices");
        var action = app.Container.Resolve<INavigateToAddToWatchlistViewModelAction>();

        // Opens the screen for market 400, taps Indices and confirms, then returns whether the
        // market is still on any watchlist.
        async Task<bool> Toggle(bool onIndices)
        {
            // Not awaited, because its result comes only after the screen's command has run.
            var result = action.ExecuteGuarded(new MarketId(400));
            var screen = Assert.IsType<AddMarketToWatchlistsViewModel>(await views.Next());
            var row = screen.Watchlists.Single(w => w.WatchlistName == "Indices");
            // Checks the market's current state on Indices before the row is tapped.
            Assert.Equal(!onIndices, row.IsMarketOnWatchlist);
            screen.SelectWatchlistCommand.Execute(row);
            await screen.AddMarketToWatchlistsCommand.ExecuteAsync();
            return (await result.WaitAsync(Wait)).IsMarketAddedToAnyWatchlist;
        }

        Assert.True(await Toggle(onIndices: true));
        // Read from the store again each time, using the id kept above.
        Assert.Contains(400, backend.Store.FindAccount(100).Watchlists.Single(w => w.WatchlistId == indices.WatchlistId).Items.Select(i => i.MarketId));
        Assert.True(await Toggle(onIndices: false)); // still on FX
        Assert.DoesNotContain(400, backend.Store.FindAccount(100).Watchlists.Single(w => w.WatchlistId == indices.WatchlistId).Items.Select(i => i.MarketId));
    }

    [Fact] // the add-to-watchlist screen's "new watchlist": created with the market, it stays where the backend stored it, last
    public async Task A_watchlist_created_with_a_market_keeps_its_stored_place()
    {
        var (app, _, backend) = await SignedIn();
        await using var _ = backend;
        // Created through the service, not through a screen.
        await app.Container.Resolve<SOLRIRO.Watchlists.Application.Services.IWatchlistsService>().CreateWatchlistWithMarket("Metals", 411, CancellationToken.None);

        // The backend's order is given by DisplayOrder.
        var stored = backend.Store.FindAccount(100).Watchlists.OrderBy(w => w.DisplayOrder).ToList();
        Assert.Equal(new[] { "FX", "Indices", "Metals" }, stored.Select(w => w.WatchlistDescription));
        Assert.Equal(411, stored[2].Items.Single().MarketId);
    }

    private static async Task<(App App, RecordingViews Views, FenvaRex.Backend.Backend Backend)> SignedIn(string user = "cfd", ConsolePresenter platform = null)
    {
        // The platform presenter, if one is given, is set on the recording views.
        var views = new RecordingViews { Platform = platform };
        var app = AppTests.StartApp(views);
        // The backend starts before the fakes are registered, and sign-in comes last.
        var backend = await BackendStartTests.StartBackend(app);
        // The recording views also answer dialogs.
        app.Container.RegisterInstance<IDialogPresenter>(views);
        app.Container.RegisterInstance(AppTests.Fake.Of<IAnalyticsTracker>());
        app.Container.RegisterInstance(AppTests.Fake.Of<IThemeRepository>());
        app.Container.RegisterInstance(AppTests.Fake.Of<IPlatformDeviceInfo>());
        app.Container.RegisterInstance(AppTests.Fake.Of<IBackNavigationService>());
        app.Container.RegisterInstance(AppTests.Fake.Of<ISecureBrowserService>());
        // An inbox service with no campaigns, shared with the markets tests.
        app.Container.RegisterInstance<ILocalyticsInboxService>(new MarketsTests.NoCampaigns());
        await BackendStartTests.SignIn(app, user);
        return (app, views, backend);
    }

    [Fact]
    public async Task Watchlists_tab_shows_the_users_watchlists_with_their_markets_and_live_prices()
    {
        var (app, _, backend) = await SignedIn();
        await using var _ = backend;
        await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(400)); // cached: the markets repository gives it last
        var tab = app.Container.Resolve<WatchlistsCollectionViewModel>();

        // Initialize loads the watchlists; selecting one is a separate call.
        await tab.Initialize();
        await tab.SelectLastUsedOrFirstWatchlist();

        Assert.Equal(new[] { "FX", "Indices" }, tab.CollectionItems.Select(w => w.Name));
        var fx = tab.SelectedCollectionItem;
        Assert.Equal("FX", fx.Name);
        // FX holds markets 400, 401 and 402, in that order.
        Assert.Equal(new[] { 400, 401, 402 }, fx.CollectionItems.Select(m => m.Id.Value));
        var row = Assert.IsAssignableFrom<WatchlistMarketPO>(fx.CollectionItems[0]);
        for (var i = 0; i < 2; i++) // the first price and a move the backend streams
        {
            // The wait is set up before subscribing, so the first price cannot be missed.
            var priced = row.WaitForSubscription();
            row.Subscribe();
            // Each pass must see a price arrive within Wait.
            Assert.True(await priced.WaitAsync(Wait));
        }
        Assert.NotNull(row.BuyLabelFormattedText);
        tab.RemovedFromCache(); // the screen left: its rows stop following prices
        Assert.False(row.Subscribed);
    }

    [Fact] // a market deleted from one watchlist, the user switching to another before the undo snackbar ends
    public async Task A_deleted_markets_undo_and_removal_go_to_the_watchlist_it_was_deleted_from()
    {
        var (app, _, backend) = await SignedIn();
        await using var _ = backend;
        var snackbars = new List<SnackbarMessage>();
        // A strong reference keeps the handler alive for the whole test, and disposing the token
        // at the end unsubscribes it.
        using var token = app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(snackbars.Add, MvxReference.Strong);
        var tab = app.Container.Resolve<WatchlistsCollectionViewModel>();
        await tab.Initialize();
        await tab.SelectLastUsedOrFirstWatchlist();
        var fx = tab.SelectedCollectionItem;
        var indices = tab.CollectionItems.Single(w => w.Name == "Indices");
        // Deletes market 400 from FX and switches to Indices right away, before the snackbar has
        // run its course.
        async Task DeleteAndSwitch()
        {
            tab.SelectedCollectionItem = fx;
            tab.DeleteMarketCommand.Execute((WatchlistMarketPO)fx.Markets.Single(m => m.Id.Value == 400));
            tab.SelectedCollectionItem = indices;
            // Waits for a snackbar that asks to be shown.
            await AppTests.Until(() => snackbars.Any(m => m.Show));
        }

        await DeleteAndSwitch();
        await snackbars.Last(m => m.Show).Payload.ActionButtonTappedCommand.ExecuteAsync(); // the snackbar's undo
        // The market is restored on FX, the watchlist it was deleted from, and not added to
        // Indices.
        Assert.Contains(400, fx.Markets.Select(m => m.Id.Value));
        Assert.DoesNotContain(400, indices.Markets.Select(m => m.Id.Value));

        // Cleared so that Last below finds the second deletion's snackbar.
        snackbars.Clear();
        await DeleteAndSwitch();
        // Letting the snackbar expire commits the deletion on the backend.
        await snackbars.Last(m => m.Show).Payload.SnackbarExpiredCommand.ExecuteAsync();
        // Checked in the store: FX no longer lists market 400.
        Assert.DoesNotContain(400, backend.Store.FindAccount(100).Watchlists.Single(w => w.WatchlistDescription == "FX").Items.Select(i => i.MarketId));
    }

    [Fact] // a user left with no watchlist gets one when the tab loads
    public async Task Watchlists_tab_creates_a_default_watchlist_for_a_user_left_without_one()
    {
        var (app, _, backend) = await SignedIn("equity");
        await using var _ = backend;
        var account = backend.Store.FindAccount(200);
        var service = app.Container.Resolve<SOLRIRO.Watchlists.Application.Services.IWatchlistsService>();
        // The equity user's only watchlist is deleted through the service first.
        Assert.True(await service.DeleteWatchlist(account.Watchlists.Single().WatchlistId, CancellationToken.None));

        var tab = app.Container.Resolve<WatchlistsCollectionViewModel>();
        // Loading the tab with no watchlist left creates one.
        await tab.Initialize();

        Assert.Equal(new[] { "DefaultWatchlistName" }, tab.CollectionItems.Select(w => w.Name));
        // The store holds the same single watchlist.
        Assert.Equal("DefaultWatchlistName", account.Watchlists.Single().WatchlistDescription);
    }

    [Fact]
    public async Task Manage_watchlists_creates_renames_reorders_and_deletes_on_the_backend_and_a_watchlists_markets_are_reordered()
    {
        var (app, views, backend) = await SignedIn();
        await using var _ = backend;
        var account = backend.Store.FindAccount(100);
        // The names in the backend's display order.
        string[] Stored() => account.Watchlists.OrderBy(w => w.DisplayOrder).Select(w => w.WatchlistDescription).ToArray();
        var manage = app.Container.Resolve<ManageWatchlistsViewModel>();
        // Initialisation is bounded by Wait.
        await manage.Initialize().WaitAsync(Wait);
        Assert.Equal(new[] { "FX", "Indices" }, manage.CollectionItems.Select(w => w.Name));

        // Takes the prompt the command opens, submits the name, and then waits for the command to
        // finish.
        async Task Name(Task command, string name)
        {
            var prompt = Assert.IsType<WatchlistNameInputPromptViewModel>(await views.Next());
            prompt.WatchlistName = name;
            prompt.SubmitCommand.Execute(null);
            await command.WaitAsync(Wait);
        }

        await Name(((IMvxAsyncCommand)manage.CreateWatchlistCommand).ExecuteAsync(), "Metals"); // a new watchlist comes last
        Assert.Equal(new[] { "FX", "Indices", "Metals" }, Stored());
        Assert.Equal(Stored(), manage.CollectionItems.Select(w => w.Name));
        // Renames the first watchlist, FX, to Majors.
        await Name(((IMvxAsyncCommand<IWatchlistPO>)manage.RenameWatchlistCommand).ExecuteAsync(manage.CollectionItems[0]), "Majors");
        // Moving index 2 to index 0 turns Majors, Indices, Metals into Metals, Majors, Indices.
        await ((IMvxAsyncCommand<ListItemMoveIndices>)manage.ReorderWatchlistsCommand).ExecuteAsync(new ListItemMoveIndices(2, 0));
        Assert.Equal(new[] { "Metals", "Majors", "Indices" }, Stored());
        Assert.Equal(Stored(), manage.CollectionItems.Select(w => w.Name));
        var majors = account.Watchlists.Single(w => w.WatchlistDescription == "Majors").WatchlistId; // a watchlist's markets reordered
        // Market 402 goes to place 0 and market 400 to place 2, giving 402, 401, 400.
        await app.Container.Resolve<SOLRIRO.Watchlists.Application.Services.IWatchlistsService>()
            .ReorderWatchlistMarkets(majors, new Dictionary<int, int> { [402] = 0, [400] = 2 }, CancellationToken.None);
        Assert.Equal(new[] { 402, 401, 400 }, account.Watchlists.Single(w => w.WatchlistId == majors).Items.OrderBy(i => i.DisplayOrder).Select(i => i.MarketId));

        // Deletes the first watchlist, Metals, while the deletion is still held by the undo
        // snackbar.
        manage.DeleteWatchlistCommand.Execute(manage.CollectionItems[0]);
        manage.OnDetachEvents(); // leaving the screen deletes what the undo snackbar still held
        // Gives the held deletion time to reach the backend.
        await Task.Delay(500);
        Assert.Equal(new[] { "Majors", "Indices" }, Stored());
        // A watchlist changed later keeps its place: the backend orders by the display orders the app sends.
        await app.Container.Resolve<SOLRIRO.Watchlists.Application.Services.IWatchlistsService>()
            .RearrangeMarketInWatchlists(403, new[] { majors }, Array.Empty<int>(), CancellationToken.None);
        // Read in the store's list order, not by DisplayOrder: adding 403 to Majors and removing
        // it from nothing leaves that order unchanged.
        Assert.Equal(new[] { "Majors", "Indices" }, account.Watchlists.Select(w => w.WatchlistDescription));
    }

    [Fact] // the tab shown by the program's presenter: the quantity prompt is a dialog over it, and the tab stays shown
    public async Task Quick_trade_from_a_watchlist_row_asks_the_quantity_places_the_trade_and_shows_it_filled()
    {
        // A ConsolePresenter writing to TextWriter.Null shows the screens without producing
        // output.
        var (app, views, backend) = await SignedIn(platform: new ConsolePresenter(TextWriter.Null));
        await using var _ = backend;
        // Quick trading is turned on in the preferences before the tab opens.
        await app.Container.Resolve<IClientPreferencesRepository>().Save("QUICK_TRADING_ENABLED", true);
        await app.Container.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<WatchlistsCollectionViewModel>();
        var tab = Assert.IsType<WatchlistsCollectionViewModel>(await views.Next());
        // The first row must be a quick trade row before the test goes on.
        await AppTests.Until(() => tab.SelectedCollectionItem?.CollectionItems.FirstOrDefault() is QuickTradeMarketPO);
        var row = (QuickTradeMarketPO)tab.SelectedCollectionItem.CollectionItems[0];

        // Not awaited yet, because it waits for the quantity prompt below.
        var asked = row.ChangeQuantityCommand.ExecuteAsync();
        var prompt = Assert.IsType<QuickTradeInputPromptViewModel>(await views.Next());
        prompt.Quantity = 2000m; // the market's minimum is 1000
        prompt.SubmitCommand.Execute(null);
        await asked.WaitAsync(Wait);
        // The same row object is still on the tab after the prompt closes.
        Assert.Same(row, tab.SelectedCollectionItem.CollectionItems[0]);
        await row.BuySwipeMenuCommand.ExecuteAsync().WaitAsync(Wait);
        // Buying from the swipe menu moves the row to confirmation with the entered quantity.
        Assert.Equal((2000m, QuickTransactionState.Confirmation), (row.Quantity, row.TransactionState));

        var traded = row.SubmitCommand.ExecuteAsync();
        // The order confirmation is submitted through its own screen.
        Assert.IsType<TradeOrderConfirmationMessageViewModel>(await views.Next()).SubmitCommand.Execute(null);
        await traded.WaitAsync(Wait);

        Assert.Equal(QuickTransactionState.Successful, row.TransactionState);
        // Exactly one position on market 400 exists for the cfd account.
        var position = Assert.Single(backend.Store.FindAccount(100).Positions, p => p.MarketId == 400);
        Assert.Equal(2000m, position.Quantity);
    }

    [Fact] // a cash equity user's quick trade goes as a V2 order
    public async Task Quick_trade_V2_places_the_trade_on_the_backend()
    {
        const string user = "equity";
        const int marketId = 406;
        var (app, views, backend) = await SignedIn(user);
        await using var _ = backend;
        // A single 20-second token bounds both the market fetch and the trade.
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var market = await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(marketId), timeout.Token);
        // The current price is passed into the trade's parameter.
        var price = await app.Container.Resolve<IMarketPriceObserver>().GetMarketPrice(market.Id);

        // Buys 3; the remaining arguments are given as 0m and null.
        var parameter = new IPlaceQuickTradeAction.PlaceQuickTradeParameter(market, price, Direction.Buy, 3m, 0m, null);
        // The action is marked as automatic before it runs.
        await app.Container.Resolve<IPlaceQuickTradeAction>().AttachActionSource(ActionSource.Automatic).ExecuteGuarded(parameter, timeout.Token).WaitAsync(Wait);

        // The error's message, if there is one, becomes the failure text.
        Assert.True(parameter.IsSuccess, parameter.Error?.Message);
        // The account is the signed-in user's current one, not a fixed number.
        var account = backend.Store.FindAccount(app.Container.Resolve<IUserRepository>().GetUser().CurrentClientAccountId);
        var position = Assert.Single(account.Positions, p => p.MarketId == marketId);
        Assert.Equal(3m, position.Quantity);
        Assert.Null(parameter.Price); // a V2 reply carries no fill price

    }
}
