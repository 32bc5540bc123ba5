/*
 * Prepares the markets tab and returns whether it did so. Without Internet access it returns false
 * and loads nothing. Otherwise it starts loading the filter settings and awaits the tags load. It
 * then picks which markets to load from the tags, starts that load, and awaits both running tasks.
 * The attach overrides pass this action's data context and busy handler on to the inner actions,
 * so those must be attached before Execute runs.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Enums;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.Actions;

public class InitializeMarketsTabAction : GuardedDataContextResultAction<IMarketsSearchTagsViewModel, bool>, IInitializeMarketsTabAction
{
    private readonly IInitializeSearchAndBrowseMarketsTagsAction _initializeSearchAndBrowseMarketsTagsAction;
    private readonly IInitializeSearchAndBrowseMarketsAction _initializeSearchAndBrowseMarketsAction;
    private readonly IInitializeSearchFilterSettingsAction _initializeSearchFilterSettingsAction;
    private readonly IConnectivityWatcher _connectivityWatcher;

    /// <summary>
    /// Number of markets requested when the popular list is shown.
    /// </summary>
    private const int MostPopularMarketsCount = 20;
    /// <summary>
    /// Number of markets requested when exactly one tag exists and its markets are shown.
    /// </summary>
    private const int MaxMarketsCount = 150;

    public InitializeMarketsTabAction(IInitializeSearchAndBrowseMarketsTagsAction initializeSearchAndBrowseMarketsTagsAction,
        IInitializeSearchAndBrowseMarketsAction initializeSearchAndBrowseMarketsAction,
        IInitializeSearchFilterSettingsAction initializeSearchFilterSettingsAction,
        IConnectivityWatcher connectivityWatcher)
    {
        _initializeSearchAndBrowseMarketsTagsAction = initializeSearchAndBrowseMarketsTagsAction;
        _initializeSearchAndBrowseMarketsAction = initializeSearchAndBrowseMarketsAction;
        _initializeSearchFilterSettingsAction = initializeSearchFilterSettingsAction;
        _connectivityWatcher = connectivityWatcher;
    }

    protected override bool ShouldRunOnBackgroundThread => true;

    protected override async Task<bool> Execute(CancellationToken cancellationToken = new CancellationToken())
    {
        if (_connectivityWatcher.CurrentNetworkAccess != NetworkAccess.Internet)
        {
            return false;
        }

        // Filter settings start loading here but are not awaited, so they run alongside the tag
        // and market loads.
        var initializationTasks = new List<Task>(1) { _initializeSearchFilterSettingsAction.ExecuteGuarded(cancellationToken) };

        // Awaited because the next step reads TagsPO.AllTags, which this action fills.
        await _initializeSearchAndBrowseMarketsTagsAction.ExecuteGuarded(-1, cancellationToken);

        // With exactly one tag, for example id 7, the pair is (7, 150) and that tag's markets
        // load. With zero or several tags it is (-1, 20), and -1 is the default tag that asks for
        // popular markets.
        var (tag, countMarkets) = DataContext.TagsPO.AllTags.Count == 1 ? (DataContext.TagsPO.AllTags[0].MarketTagId, MaxMarketsCount) : (-1, MostPopularMarketsCount);
        initializationTasks.Add(_initializeSearchAndBrowseMarketsAction.ExecuteGuarded((tag, countMarkets), cancellationToken));

        // Returns only after both the filter-settings load and the market load finish.
        await Task.WhenAll(initializationTasks);

        return true;
    }

    protected override void OnDataContextAttached(IMarketsSearchTagsViewModel dataContext)
    {
        base.OnDataContextAttached(dataContext);
        _initializeSearchAndBrowseMarketsTagsAction.AttachDataContext(dataContext);
        // The market action works on the Items collection, not on the whole view model.
        _initializeSearchAndBrowseMarketsAction.AttachDataContext(dataContext.Items);
    }

    /// <summary>
    /// Only the market action gets the busy handler, so only the market load reports through it.
    /// </summary>
    protected override void OnBusyHandlerAttached(Type busyHandlerType)
    {
        _initializeSearchAndBrowseMarketsAction.AttachBusyHandlerType(busyHandlerType);
    }
}
