/*
 * Refreshes the watchlists shown by a holder view model. It fetches all watchlists, decides the
 * quick-trading flag, and builds presentation objects in display order. The holder's collection is
 * replaced only when it reports a change. The selection is then restored, with a named watchlist
 * taking priority, and the holder is marked as having passed its opening initialization.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using SOLRIRO.Watchlists.Application.Factories;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions;

public class RefreshWatchlistsAction : GuardedDataContextAction<IWatchlistsHoldingViewModel, IRefreshWatchlistsAction.Parameter>, IRefreshWatchlistsAction
{
    /// <summary>
    /// Client preference key read for holders that are not watchlists collection view models.
    /// </summary>
    private const string QuickTradingEnabledPreference = "QUICK_TRADING_ENABLED";

    private readonly IWatchlistsService _watchlistsService;
    private readonly IWatchlistPOFactory _watchlistPOFactory;
    private readonly IClientPreferencesRepository _clientPreferencesRepository;

    public RefreshWatchlistsAction(
        IWatchlistsService watchlistsService,
        IWatchlistPOFactory watchlistPOFactory,
        IClientPreferencesRepository clientPreferencesRepository)
    {
        _watchlistsService = watchlistsService;
        _watchlistPOFactory = watchlistPOFactory;
        _clientPreferencesRepository = clientPreferencesRepository;
    }

    protected override async Task Execute(IRefreshWatchlistsAction.Parameter parameter, CancellationToken cancellationToken = default)
    {
        var holder = DataContext;
        // The second flag is true only when the invocation reason is Reload, and the third is true
        // unless the holder opts out of the default-watchlist check.
        var watchlists = await _watchlistsService.GetAll(
            cancellationToken,
            parameter.InvocationReason == IRefreshWatchlistsAction.InvocationReason.Reload,
            !holder.ShouldNotCheckForDefaultWatchlistCreation);
        // A collection view model supplies its current quick-trade state. Any other holder reads
        // the stored preference, and a missing preference counts as false.
        var isQuickTradingEnabled = holder is IWatchlistsCollectionViewModel collection
            ? collection.IsInQuickTradeState
            : (await _clientPreferencesRepository.Get<bool>(QuickTradingEnabledPreference))?.Value ?? false;

        // Task.WhenAll keeps task order, so the array follows DisplayOrder; watchlists with orders
        // 2, 0, 1 produce objects for 0, 1, 2.
        var watchlistPOs = await Task.WhenAll(watchlists
            .OrderBy(w => w.DisplayOrder)
            .Select(w => _watchlistPOFactory.Create(w, isQuickTradingEnabled)));
        // The selected id is captured before any replacement, because the lookup below runs
        // against the possibly new items.
        var selectedId = holder.SelectedCollectionItem?.Id;

        // When nothing changed, the existing items and any bindings to them stay in place.
        if (holder.HasWatchlistChanged(watchlistPOs))
        {
            holder.CollectionItems.ReplaceWith(watchlistPOs);
        }

        // A given WatchlistName wins: "Tech" selects the item named Tech. With no name, the item
        // with the previously selected id is chosen; a null id matches only an item whose Id is
        // null.
        IWatchlistPO toSelect = string.IsNullOrEmpty(parameter.WatchlistName)
            ? holder.CollectionItems.FirstOrDefault(w => w.Id == selectedId)
            : holder.CollectionItems.FirstOrDefault(w => w.Name == parameter.WatchlistName);
        // When nothing matches, a collection view model applies its own last-used-or-first choice.
        // Any other holder takes the first item, or null when the collection is empty.
        if (toSelect is null && holder is IWatchlistsCollectionViewModel watchlistsCollection)
        {
            await watchlistsCollection.SelectLastUsedOrFirstWatchlist();
        }
        else
        {
            holder.SelectedCollectionItem = toSelect ?? holder.CollectionItems.FirstOrDefault();
        }

        // Set only after the selection step, so an exception earlier in the refresh leaves it
        // unchanged.
        holder.OpeningInitializationPassed = true;
    }
}
