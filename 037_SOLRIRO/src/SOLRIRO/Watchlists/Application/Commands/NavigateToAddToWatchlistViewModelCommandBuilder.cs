/*
 * Starts adding a market to a watchlist. If the watchlists service reports any existing
 * watchlists, the market is handed to the service's add-to-watchlist navigation. Otherwise the
 * user is asked in a yes/no alert whether to create a watchlist. On yes, the create-watchlist view
 * model opens with the market as its navigation parameter.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Applications.Localization;
using FenvaRex.Mobile.Applications.Navigation.ViewModelResults.WatchlistMarket;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Watchlists.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Dialogs;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Models.Dialogs.Abstraction;
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.ViewModels.Menus.Watchlists;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Navigation;
using SOLRIRO.Watchlists.Application.Services;

namespace SOLRIRO.Watchlists.Application.Commands;

public class NavigateToAddToWatchlistViewModelCommandBuilder : AsyncGuardedCommandBuilder<IMarketPO>, INavigateToAddToWatchlistViewModelCommandBuilder
{
    private readonly IDialogService _dialogService;
    private readonly IMvxNavigationService _navigationService;
    private readonly IWatchlistsService _watchlistsService;

    public NavigateToAddToWatchlistViewModelCommandBuilder(IDialogService dialogService, IMvxNavigationService navigationService, IWatchlistsService watchlistsService)
    {
        _dialogService = dialogService;
        _navigationService = navigationService;
        _watchlistsService = watchlistsService;
    }

    protected override bool ShouldNotifyAboutLongOperation => true;

    protected override async Task ExecuteCoreAsync(CancellationToken cancellationToken, IMarketPO marketPO)
    {
        var watchlists = await _watchlistsService.GetWatchlistsAsync(cancellationToken);
        if (watchlists.Any())
        {
            await _watchlistsService.NavigateToAddToWatchlistAsync(marketPO);
            // Returning here stops the empty-watchlist alert from also showing after the
            // navigation.
            return;
        }

        // The alert has normal priority, and its title, message and button labels are fixed
        // strings passed straight into it.
        var dialogResult = await _dialogService.ShowDialogAsync(
            new TextAlertDialog(DialogPriority.Normal, "Watchlist", "You do not have any existing Watchlists. Create a new Watchlist?", "Yes", "No"));

        var createWatchlistResult = dialogResult.Result;
        // Only a True result navigates. No, or any other dialog result, ends the command with
        // nothing changed.
        if (createWatchlistResult is DialogResult.True)
        {
            await _navigationService.Navigate<CreateWatchlistViewModel, IMarketPO>(marketPO);
        }
    }
}
