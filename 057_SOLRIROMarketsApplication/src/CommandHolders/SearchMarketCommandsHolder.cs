/*
 * Search-results command holder that reuses all the base commands. It passes a factory for the
 * search-specific trade action as the trade factory, so buy and sell from search run that action.
 * The Func conversion compiles only because ISearchMarketNavigateToTradeAction converts to
 * IMarketTradeAction.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using MvvmCross.Commands;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Contracts.Commands;
using SOLRIRO.Watchlists.Contracts.Actions;

namespace SOLRIRO.Markets.Application.CommandHolders;

public class SearchMarketCommandsHolder : MarketPOCommandsHolderBase, ISearchMarketCommandsHolder
{
    public SearchMarketCommandsHolder(IOpenMarketMenuCommandBuilder openMarketMenuCommandBuilder, Func<ISearchMarketNavigateToTradeAction> marketNavigateToTradeActionFactory, Func<INavigateToAddToWatchlistViewModelAction> navigateToAddToWatchlistViewModelCommandBuilderFactory)
        : base(openMarketMenuCommandBuilder, marketNavigateToTradeActionFactory, navigateToAddToWatchlistViewModelCommandBuilderFactory)
    {
    }
}
