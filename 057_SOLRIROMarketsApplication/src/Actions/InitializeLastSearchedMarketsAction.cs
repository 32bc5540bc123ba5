/*
 * Fills the search screen with the markets the user searched recently, but only while the search
 * text is empty. Execute gets the recent market ids from the recent-searches service and loads
 * those markets from the repository. It builds one search item per market through the factory,
 * replaces the view model's Items with them and then raises a change notification for
 * MarketSearchResult.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Factories;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Markets.Application.Actions;

public class InitializeLastSearchedMarketsAction : GuardedDataContextAction<ISearchMarketsViewModel>, IInitializeLastSearchedMarketsAction
{
    private readonly IMarketsRepository _marketsRepository;
    private readonly IRecentMarketSearchesService _recentMarketSearchesService;
    private readonly ISearchMarketPOFactory _searchMarketPOFactory;

    public InitializeLastSearchedMarketsAction(IMarketsRepository marketsRepository, IRecentMarketSearchesService recentMarketSearchesService, ISearchMarketPOFactory searchMarketPOFactory)
    {
        _marketsRepository = marketsRepository;
        _recentMarketSearchesService = recentMarketSearchesService;
        _searchMarketPOFactory = searchMarketPOFactory;
    }

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        // Any typed text means results for that text own the list, so Items is left as it is.
        if (!String.IsNullOrEmpty(DataContext.SearchText))
        {
            return;
        }

        var recentSearches = _recentMarketSearchesService.GetRecentMarketSearches();

        // A null list of recent searches leaves Items unchanged and raises no notification.
        if (recentSearches is null)
        {
            return;
        }

        var markets = await _marketsRepository.GetMarketsByIds(recentSearches, cancellationToken);

        var searchMarketItems = await CreatePOs(markets.GetMarkets());

        DataContext.Items.ReplaceWith(searchMarketItems);
        // Raised after ReplaceWith, so bindings on MarketSearchResult read the new items.
        await DataContext.RaisePropertyChanged(nameof(DataContext.MarketSearchResult));
    }

    /// <summary>
    /// Task.WhenAll returns results in the order of the source markets, so the items keep the
    /// repository's order.
    /// </summary>
    private Task<SearchMarketPO[]> CreatePOs(IEnumerable<global::FenvaRex.Domain.Models.Interfaces.IMarket> sources) => Task.WhenAll(sources.Select(market => _searchMarketPOFactory.Create(market.Id)));
}
