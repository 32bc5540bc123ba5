/*
 * Decides where adding a market to a watchlist leads. Execute loads all watchlists. If any exist,
 * it opens the add-to-watchlist view model with the market id, passing along the action's
 * invocation origin and cancellation token, and returns whatever result that screen gives back. If
 * none exist, it shows a localized notice dialog instead and returns a fixed result.
 */
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Application.ViewModels;
using SOLRIRO.Watchlists.Contracts;
using SOLRIRO.Watchlists.Contracts.Actions;
using System.Threading;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace SOLRIRO.Watchlists.Application.Commands;

public class NavigateToAddToWatchlistViewModelAction
    : GuardedResultAction<MarketId, AddMarketToWatchlistsResult>, INavigateToAddToWatchlistViewModelAction
{
    private readonly IDialogService _dialogService;
    private readonly IExtendedMvxNavigationService _navigationService;
    private readonly IWatchlistsService _watchlistsService;
    private readonly ILocalizationProvider _localizationProvider;

    public NavigateToAddToWatchlistViewModelAction(
        IDialogService dialogService,
        IExtendedMvxNavigationService navigationService,
        IWatchlistsService watchlistsService,
        IMarketsRepository marketsRepository,
        ILocalizationProvider localizationProvider)
    {
        _dialogService = dialogService;
        _navigationService = navigationService;
        _watchlistsService = watchlistsService;
        _localizationProvider = localizationProvider;
    }

    /// <summary>
    /// Turns off the base class's long-operation notification for this action.
    /// </summary>
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task<AddMarketToWatchlistsResult> Execute(MarketId marketId,  CancellationToken cancellationToken = default)
    {
        var watchlists = await _watchlistsService.GetAll(cancellationToken, false);

        // Only whether at least one watchlist exists matters here; the contents of the list are
        // not used.
        if (watchlists.Any())
        {
            var parameters = new AddMarketToWatchlistParameter(marketId);
            var result = await _navigationService
                .Navigate<AddMarketToWatchlistsViewModel, AddMarketToWatchlistParameter, AddMarketToWatchlistsResult>(
                    parameters, InvocationOrigin, cancellationToken);
            return result;
        }

        // The title, the message and the text of the single button all come from the localization
        // provider by key.
        var dialog = DialogBuilder.Builder
            .AddTitle(_localizationProvider["MarketPONoWatchlistsTitle"])
            .AddMessage(_localizationProvider["MarketPONoWatchlistsMessage"])
            .AddFirstButton(_localizationProvider["Ok"])
            .Create();

        await _dialogService.ShowDialog(dialog);

        // The no-watchlists path always ends here, with a result built from false, once the
        // awaited dialog call has finished.
        return new AddMarketToWatchlistsResult(false);
    }
}
