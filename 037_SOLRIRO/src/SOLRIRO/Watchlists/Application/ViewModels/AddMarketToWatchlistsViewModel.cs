/*
 * A view model that lets the user choose which watchlists hold one market, then saves the choice
 * or creates a new watchlist holding that market. On initialization it loads every watchlist in
 * display order and records which ones already hold the market. That record is the baseline that
 * later toggles are compared against. Saving sends only the changed ids, rebuilds the baseline,
 * closes the view with a result saying whether any watchlist holds the market, and shows a
 * snackbar after a delay. Creating a new watchlist prompts for a name, confirms a taken name,
 * creates the list with the market, and closes the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Contracts;
using MvvmCross;
using MvvmCross.Commands;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace SOLRIRO.Watchlists.Application.ViewModels
{
    public class AddMarketToWatchlistsViewModel : ResultViewModelBase<AddMarketToWatchlistParameter, AddMarketToWatchlistsResult>
    {
        /// <summary>
        /// Delay in milliseconds between closing the view and publishing the snackbar.
        /// </summary>
        private const int AverageTimeInMsToFinishClosingAnimation = 1000;
        private readonly IWatchlistsService _watchlistsService;
        private IMvxAsyncCommand _addMarketToWatchlistsCommand;
        private IMvxCommand<AddMarketWatchlistPO> _selectWatchlistCommand;
        private IMvxAsyncCommand _addMarketToNewWatchlistCommand;
        private readonly ICiObservableCollection<AddMarketWatchlistPO> _watchlists;
        /// <summary>
        /// Ids of the watchlists that held the market when last loaded or saved. Each row's
        /// IsMarketOnWatchlist is compared with this set to find what the user changed.
        /// </summary>
        private readonly HashSet<int> _watchlistsWithMarket = new();
        private bool _isSaving;
        private bool _creatingNewWatchlist;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddMarketToWatchlistsViewModel(IWatchlistsService watchlistsService)
        {
            // A null argument falls back to resolving the service from the container.
            _watchlistsService = watchlistsService ?? Mvx.Resolve<IWatchlistsService>();
            _watchlists = new CiObservableCollection<AddMarketWatchlistPO>();
        }

        public ICiObservableCollection<AddMarketWatchlistPO> Watchlists => _watchlists;

        // The watchlists as they are stored, each marked whether it holds the market.
        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();
            var watchlists = await _watchlistsService.GetAll(CancellationToken.None);
            foreach (var w in watchlists.OrderBy(w => w.DisplayOrder))
            {
                // Membership is checked only here, once per watchlist, so the rows and the
                // baseline set start out in agreement.
                if (w.HasMarket(NavigationParameter.MarketId))
                    _watchlistsWithMarket.Add(w.Id);
                _watchlists.Add(new AddMarketWatchlistPO(w.Id, w.Name, _watchlistsWithMarket.Contains(w.Id)));
            }
        }

        public IMvxAsyncCommand AddMarketToWatchlistsCommand =>
            _addMarketToWatchlistsCommand ??= new MvxAsyncCommand(async () =>
                {
                    IsSaving = true;
                    // Only rows whose state differs from the baseline are sent. For example, with
                    // baseline {1,2} and rows 1 on, 2 off and 3 on, the changed rows are 2 and 3.
                    // Row 3 goes in the add list, row 2 goes in the remove list, and row 1 is not
                    // sent.
                    var updatedWatchlists = _watchlists
                        .Where(w => w.IsMarketOnWatchlist != _watchlistsWithMarket.Contains(w.WatchlistId))
                        .ToArray();
                    await _watchlistsService.RearrangeMarketInWatchlists(NavigationParameter.MarketId,
                        updatedWatchlists.Where(w => w.IsMarketOnWatchlist).Select(w => w.WatchlistId).ToArray(),
                        updatedWatchlists.Where(w => !w.IsMarketOnWatchlist).Select(w => w.WatchlistId).ToArray(),
                        CancellationToken.None);
                    // The baseline is rebuilt from the rows as saved, so the result passed to
                    // Close is true when the market is on at least one watchlist.
                    _watchlistsWithMarket.Clear();
                    _watchlistsWithMarket.UnionWith(_watchlists.Where(w => w.IsMarketOnWatchlist).Select(w => w.WatchlistId));

                    await NavigationService.Close(this, new AddMarketToWatchlistsResult(_watchlistsWithMarket.Count > 0));

                    // A name is chosen only when exactly one row changed and exactly one row now
                    // holds the market. Toggling row 4 on with an empty baseline gives row 4's
                    // name. Toggling row 2 on when row 1 already holds the market gives null,
                    // which selects the several-watchlists message.
                    var watchlistName = updatedWatchlists.Length == 1 &&
                                        _watchlists.Where(w => w.IsMarketOnWatchlist).ToArray() is { Length: 1 } watchlists
                        ? watchlists[0].WatchlistName
                        : null;
                    // The delayed task is discarded, so the command finishes without waiting for
                    // the snackbar.
                    _ = Task.Delay(AverageTimeInMsToFinishClosingAnimation).ContinueWith(_ => PublishSnackbar(watchlistName));
                });

        public IMvxCommand<AddMarketWatchlistPO> SelectWatchlistCommand =>
            _selectWatchlistCommand ??= new MvxCommand<AddMarketWatchlistPO>(watchlist =>
            {
                // Only the row's local state is flipped. Nothing is stored until
                // AddMarketToWatchlistsCommand runs.
                watchlist.IsMarketOnWatchlist = !watchlist.IsMarketOnWatchlist;
            });

        public bool IsSaving
        {
            get => _isSaving;
            set => SetProperty(ref _isSaving, value);
        }

        public IMvxAsyncCommand AddMarketToNewWatchlistCommand => 
            _addMarketToNewWatchlistCommand ??= new MvxAsyncCommand(async (cancellationToken) =>
            {
                // The prompt receives the names of the loaded rows as the existing names.
                var promptResult = await NavigationService
                    .Navigate<WatchlistNameInputPromptViewModel, IWatchlistNameInputPromptParameter, IWatchlistNameInputPromptResult>(
                        new WatchlistNameInputPromptParameter(LocalizationProvider["AddMarketToWatchlistDialog_NewWatchlistTitle"],
                            LocalizationProvider["EditWatchlistActionSheetCreateWatchlistPromptPlaceholderTitle"],
                            LocalizationProvider["EditWatchlistActionSheetCreateWatchlistButtonTitle"],
                            _watchlists.Select(w => w.WatchlistName)),
                        InvocationOrigin.Watchlist, cancellationToken);
                
                // After each await, a requested cancellation stops the command before any further
                // step.
                if (cancellationToken.IsCancellationRequested)
                    return;

                if (promptResult?.IsSuccessful == true && !string.IsNullOrWhiteSpace(promptResult.Result))
                {
                    var watchlistName = promptResult.Result.Trim();
                    // Names are fetched again from the service, not taken from the loaded rows.
                    // They are compared exactly and case-sensitively with the trimmed input.
                    var existingWatchlists = await _watchlistsService.GetAll(cancellationToken);
                    
                    if (cancellationToken.IsCancellationRequested)
                        return;

                    var nameExists = existingWatchlists.Any(wl => wl.Name == watchlistName);

                    if (nameExists)
                    {
                        var takenConfirmation = DialogBuilder.Builder
                            .AddTitle(LocalizationProvider["AddMarketToWatchlistDialog_NameTakenTitle"])
                            .AddMessage("")
                            .AddFirstButton(LocalizationProvider["AddMarketToWatchlistDialog_NameTakenOk"])
                            .AddSecondButton(LocalizationProvider["AddMarketToWatchlistDialog_NameTakenCancel"])
                            .Create();
                        
                        var result = await Mvx.Resolve<IDialogService>()
                            .ShowDialog(takenConfirmation);
                        
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        
                        // Any dialog option other than Ok abandons creation. Ok goes on and
                        // creates a watchlist whose name matches an existing one.
                        if (result.Option != DialogOption.Ok)
                            return;
                    }

                    IsSaving = true;
                    await _watchlistsService.CreateWatchlistWithMarket(watchlistName, NavigationParameter.MarketId, cancellationToken);

                    // Close is skipped on cancellation, but the snackbar below is scheduled
                    // whether or not the close ran.
                    if (!cancellationToken.IsCancellationRequested)
                        await NavigationService.Close(this, new AddMarketToWatchlistsResult(true));

                    _ = Task.Delay(AverageTimeInMsToFinishClosingAnimation).ContinueWith(_ => PublishSnackbar(watchlistName));
                }
            });

        private bool CreatingNewWatchlist
        {
            set => SetProperty(ref _creatingNewWatchlist, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PublishSnackbar(string watchlistName)
        {
            // A null name means the market was saved to several watchlists or none was singled
            // out. A single name gets a dedicated message when it equals the free-type market
            // watchlist name, and otherwise is formatted into the one-watchlist message.
            if (watchlistName == null)
            {
                Messenger.RequestDisplayingSnackbar(this,
                    new SnackbarPayload { Message = LocalizationProvider["AddMarketToWatchlistDialog_SuccessMessageAddedToSeveralWatchlists"] });
            }
            else
            {
                Messenger.RequestDisplayingSnackbar(this, watchlistName == FreeTypeMarketDetails.FREE_TYPE_MARKET_WATCHLIST_NAME
                    ? new SnackbarPayload { Message = LocalizationProvider["AddMarketToWatchlistDialog_SuccessMessageAddedToFreeCustomMarketWatchist"] }
                    : new SnackbarPayload { Message = string.Format(LocalizationProvider["AddMarketToWatchlistDialog_SuccessMessageAddedToOneWatchlist"], watchlistName) });
            }
        }
    }
}
