/*
 * Runs a market search for a query string against the markets repository and fills the search view
 * model with one presentation object per sorted result. Each Execute cancels the previous
 * request's token source and creates a new one, so only the latest search writes results; Cancel
 * does the same without starting a new search. _cancellationTokenSource is the shared marker of
 * the current search and is checked after each await. The nested filter settings action gets the
 * same action source and data context, and it runs first when the view model has no Settings. A
 * performance measurement brackets each search, and analytics record the query and the result
 * count.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.ExceptionHandlers;
using SOLRIRO.Markets.Application.Factories;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;
using SOLRIRO.Markets.Contracts.Inputs;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Markets.Application.Actions;

public class SearchMarketsAction : GuardedDataContextAction<ISearchMarketsViewModel, string>, ISearchMarketsAction
{
    private readonly IMarketsRepository _marketsRepository;
    private readonly IAnalyticsService _analyticsService;
    private readonly IInitializeSearchFilterSettingsAction _initializeSearchFilterSettingsAction;
    private readonly IPerformanceKPIService _performanceKpiService;
    private readonly ISearchMarketPOFactory _searchMarketPOFactory;

    /// <summary>
    /// Identifies the current search. Each Execute replaces it, Cancel sets it to null, and
    /// FillDataContextWithResults compares it by reference to drop stale results.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource;

    public SearchMarketsAction(
        IMarketsRepository marketsRepository,
        IAnalyticsService analyticsService,
        IInitializeSearchFilterSettingsAction initializeSearchFilterSettingsAction,
        IPerformanceKPIService performanceKpiService,
        ISearchMarketPOFactory searchMarketPOFactory
    )
    {
        _marketsRepository = marketsRepository;
        _analyticsService = analyticsService;
        _initializeSearchFilterSettingsAction = initializeSearchFilterSettingsAction;
        _performanceKpiService = performanceKpiService;
        _searchMarketPOFactory = searchMarketPOFactory;
    }

    protected override bool ShouldRunOnBackgroundThread => true;
    protected override bool ShouldNotifyAboutLongOperation => true;

    /// <summary>
    /// A null query gives a null length, which is not greater than 0, so null, empty and
    /// whitespace-only queries such as "  " are all rejected.
    /// </summary>
    public bool CanExecute(string searchQuery) => searchQuery?.Trim().Length > 0;

    public void Cancel()
    {
        _cancellationTokenSource?.Cancel();
        _cancellationTokenSource?.Dispose();
        _cancellationTokenSource = null;

        // Execute returns early for a cancelled search before EndMeasureMarketSearch, so the
        // measurement started for that search is cancelled here instead.
        _performanceKpiService.CancelMeasureMarketSearch();
    }

    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);

        // Forwarded so the nested filter settings action shares this action's source and view
        // model when Execute runs it.
        _initializeSearchFilterSettingsAction.AttachActionSource(actionSource);
    }

    protected override void OnDataContextAttached(ISearchMarketsViewModel dataContext)
    {
        base.OnDataContextAttached(dataContext);

        _initializeSearchFilterSettingsAction.AttachDataContext(dataContext);

        ExceptionGuard.SetContextFor<SearchMarketsActionExceptionHandler>(dataContext);
    }

    protected override async Task Execute(string parameter, CancellationToken cancellationToken = default)
    {
        if (!CanExecute(parameter))
        {
            return;
        }

        // Cancel any KPI previous events before starting a new one
        _performanceKpiService.CancelMeasureMarketSearch();
        // Start a performance KPI in parallel with a request to API
        _performanceKpiService.StartMeasureMarketSearch();

        //cancel previous request
        _cancellationTokenSource?.Cancel();
        // The previous source is cancelled and replaced, so an earlier search still in flight sees
        // its own token cancelled at its next check. For example, typing "gold" and then "golden"
        // makes the "gold" call return after its repository await.
        _cancellationTokenSource = new CancellationTokenSource();
        var token = _cancellationTokenSource.Token;

        token.ThrowIfCancellationRequested();

        // Settings feed MarketSearchForm, so they are initialized first when they are absent.
        if (DataContext.Settings == null)
        {
            await _initializeSearchFilterSettingsAction.ExecuteGuarded();
        }

        var request = new MarketSearchForm(parameter, DataContext.Settings);

        var results = (await _marketsRepository.SearchMarkets(request, token)).GetSortedMarkets();

        // A newer Execute or a Cancel during the repository call cancels this token. Returning
        // here skips the view model update, the analytics and the KPI end.
        if (token.IsCancellationRequested)
        {
            return;
        }

        if (results.Any())
        {
            await FillDataContextWithResults(results);

            if (token.IsCancellationRequested)
            {
                return;
            }
        }
        else
        {
            // An empty result replaces the previous items with an empty collection rather than
            // leaving stale ones.
            DataContext.Items = new CiObservableCollection<IMarketPO>();
        }

        // The notification task is not awaited.
        DataContext.RaisePropertyChanged(nameof(DataContext.MarketSearchResult)).FireAndForget();

        _analyticsService.TrackSearchMarkets(parameter, results.Count);
        _performanceKpiService.EndMeasureMarketSearch();
    }

    private async Task FillDataContextWithResults(
        System.Collections.Generic.IList<global::FenvaRex.Domain.Models.Interfaces.IMarket> results
    )
    {
        // Captured before the factory await, so a Cancel (which sets the field to null) or a newer
        // Execute (which replaces it) during GetMarkets is detected by reference.
        var source = _cancellationTokenSource;
        var markets = await GetMarkets(results);

        if (source == null || source != _cancellationTokenSource)
        {
            return;
        }

        DataContext.Items = new CiObservableCollection<IMarketPO>(markets);
    }

    private Task<SearchMarketPO[]> GetMarkets(
        System.Collections.Generic.IEnumerable<global::FenvaRex.Domain.Models.Interfaces.IMarket> sources)
    {
        // One Create call per market. Task.WhenAll awaits them together and returns the results in
        // input order, so the sorted order survives. A faulted Create faults the whole await.
        var tasks = sources.Select(market => _searchMarketPOFactory.Create(market.Id));
        return Task.WhenAll(tasks);
    }
}
