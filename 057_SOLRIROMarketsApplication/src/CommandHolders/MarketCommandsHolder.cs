/*
 * Concrete market commands holder that adds nothing beyond its constructor. It forwards the market
 * menu command builder and the trade and add-to-watchlist action factories unchanged to
 * MarketPOCommandsHolderBase.
 */
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Contracts.Commands;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Watchlists.Contracts.Actions;

namespace SOLRIRO.Markets.Application.CommandHolders;

public class MarketCommandsHolder : MarketPOCommandsHolderBase, IMarketCommandsHolder
{
    public MarketCommandsHolder(IOpenMarketMenuCommandBuilder openMarketMenuCommandBuilder, Func<IMarketNavigateToTradeAction> marketNavigateToTradeActionFactory, Func<INavigateToAddToWatchlistViewModelAction> navigateToAddToWatchlistViewModelActionFactory)
        : base(openMarketMenuCommandBuilder, marketNavigateToTradeActionFactory, navigateToAddToWatchlistViewModelActionFactory)
    {
    }
}
