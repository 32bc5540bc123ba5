using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.Services.Dialogs;
using FenvaRex.Mobile.Core.Utilities;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.Services;
using MvvmCross;
using MvvmCross.Commands;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace SOLRIRO.Watchlists.Application.ViewModels
{
    public class AddMarketToWatchlistsViewModel : ViewModelBase<IMarket>
    {
        private const int AverageTimeInMsToFinishClosingAnimation = 1000;
        private readonly IWatchlistsService _watchlistsService;
        private IMvxAsyncCommand _addMarketToWatchlistsCommand;
        private IMvxCommand<AddMarketWatchlistPO> _selectWatchlistCommand;
        private IMvxAsyncCommand _addMarketToNewWatchlistCommand;
        private readonly ICiObservableCollection<AddMarketWatchlistPO> _watchlists;
        private bool _isSaving;
        private bool _creatingNewWatchlist;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AddMarketToWatchlistsViewModel(IWatchlistsService watchlistsService)
        {
            _watchlistsService = watchlistsService ?? Mvx.Resolve<IWatchlistsService>();
            _watchlists = _watchlistsService
                .GetCachedWatchlistsObservable()
                .Select(w => new AddMarketWatchlistPO(w))
                .ToObservableCollection();
        }

        public ICiObservableCollection<AddMarketWatchlistPO> Watchlists => _watchlists;
        
        public IMvxAsyncCommand AddMarketToWatchlistsCommand =>
            _addMarketToWatchlistsCommand ??= MvxAsyncCommandExtensions.Create(async () =>
                {
                    IsSaving = true;
                    var updateWatchlistsTask = _watchlists
                        .Where(w => w.IsSelected != w.Source.Markets.Contains(Arg))
                        .Select(w => _watchlistsService.ToggleMarketInWatchlist(Arg, w.Source))
                        .ToArray();
                    await Task.WhenAll(updateWatchlistsTask);
                    _watchlists.ForEach(w => w.Update());

                    await Close(this);

                    var watchlistName = updateWatchlistsTask.Length == 1 &&
                                        _watchlists.Where(w => w.IsSelected).ToArray() is { Length: 1 } watchlists
                        ? watchlists[0].Name
                        : null;
                    Task.Delay(AverageTimeInMsToFinishClosingAnimation).ContinueWith(_ => PublishSnackbar(watchlistName));
                });

        public IMvxCommand<AddMarketWatchlistPO> SelectWatchlistCommand =>
            _selectWatchlistCommand ??= new MvxCommand<AddMarketWatchlistPO>(watchlist =>
            {
                watchlist.IsSelected = !watchlist.IsSelected;
            });

        public bool IsSaving
        {
            set => Set(ref _isSaving, value);
        }

        public IMvxAsyncCommand AddMarketToNewWatchlistCommand => 
            _addMarketToNewWatchlistCommand ??= MvxAsyncCommandExtensions.Create(async (cancellationToken) =>
            {
                var promptResult = await Mvx.Resolve<IDialogService>()
                    .GetTextInputAsync(Strings.AddMarketToWatchlistDialog_NewWatchlistTitle);
                
                if (cancellationToken.IsCancellationRequested)
                    return;

                if (promptResult?.Ok == true && !string.IsNullOrWhiteSpace(promptResult.Text))
                {
                    var watchlistName = promptResult.Text.Trim();
                    var existingWatchlists = await _watchlistsService.GetWatchlistsAsync();
                    
                    if (cancellationToken.IsCancellationRequested)
                        return;

                    var nameExists = existingWatchlists.Any(wl => wl.Name == watchlistName);

                    if (nameExists)
                    {
                        var takenConfirmationConfig = new DialogConfiguration
                        {
                            OkCaption = Strings.AddMarketToWatchlistDialog_NameTakenOk,
                            CancelCaption = Strings.AddMarketToWatchlistDialog_NameTakenCancel,
                            DialogType = DialogType.Request
                        };
                        
                        var result = await Mvx.Resolve<IDialogService>()
                            .ShowDialogAsync(Strings.AddMarketToWatchlistDialog_NameTakenTitle, "", takenConfirmationConfig);
                        
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        
                        if (result.Ok == false)
                            return;
                    }

                    IsSaving = true;
                    await _watchlistsService.NewWatchlistWithMarket(Arg, watchlistName);
                    await _watchlistsService.UpdateWatchlistsAsync();

                    if (!cancellationToken.IsCancellationRequested)
                        await Close(this);

                    Task.Delay(AverageTimeInMsToFinishClosingAnimation).ContinueWith(_ => PublishSnackbar(watchlistName));
                }
            });

        private bool CreatingNewWatchlist
        {
            set => Set(ref _creatingNewWatchlist, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PublishSnackbar(string watchlistName)
        {
            if (watchlistName == null)
            {
                PublishSnackbarAsync(
                    new SnackbarConfiguration(Strings.AddMarketToWatchlistDialog_SuccessMessageAddedToSeveralWatchlists));
            }
            else
            {
                PublishSnackbarAsync(watchlistName == FreeTypeMarketDetails.FREE_TYPE_MARKET_WATCHLIST_NAME
                    ? new SnackbarConfiguration(Strings.AddMarketToWatchlistDialog_SuccessMessageAddedToFreeCustomMarketWatchist)
                    : new SnackbarConfiguration(Strings.AddMarketToWatchlistDialog_SuccessMessageAddedToOneWatchlist.FormatWith(watchlistName)));
            }
        }
    }
}
