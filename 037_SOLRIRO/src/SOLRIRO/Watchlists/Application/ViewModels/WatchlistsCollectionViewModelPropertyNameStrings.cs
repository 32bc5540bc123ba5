/*
 * Collects member names as string constants, so other code can refer to them without writing the
 * strings by hand. Each value comes from nameof, so it always equals the constant's own
 * identifier. Renaming a constant therefore also changes its value, and any code matching that
 * text must follow. The class is internal, so only its own assembly sees these names.
 */
namespace SOLRIRO.Watchlists.Application.ViewModels;

internal static class WatchlistsCollectionViewModelPropertyNameStrings
{
    public const string CreateWatchlistCommand = nameof(CreateWatchlistCommand);
    public const string CurrentWatchlistHasMarkets = nameof(CurrentWatchlistHasMarkets);
    public const string DeleteMarketCommand = nameof(DeleteMarketCommand);
    public const string EditWatchlistsCommand = nameof(EditWatchlistsCommand);
    public const string IsEmptyWatchlistInfoVisible = nameof(IsEmptyWatchlistInfoVisible);
    public const string IsInEditState = nameof(IsInEditState);
    public const string IsNoWatchlistInfoVisible = nameof(IsNoWatchlistInfoVisible);
    public const string NavigateToTradeCommand = nameof(NavigateToTradeCommand);
    public const string OpeningInitializationPassed = nameof(OpeningInitializationPassed);
    public const string ReorderMarketCommand = nameof(ReorderMarketCommand);
    public const string SelectedCollectionItem = nameof(SelectedCollectionItem);
    public const string SetToDefaultOnViewStart = nameof(SetToDefaultOnViewStart);
    public const string ShouldNotCheckForDefaultWatchlistCreation = nameof(ShouldNotCheckForDefaultWatchlistCreation);
    public const string ViewMarketsCommand = nameof(ViewMarketsCommand);
}
