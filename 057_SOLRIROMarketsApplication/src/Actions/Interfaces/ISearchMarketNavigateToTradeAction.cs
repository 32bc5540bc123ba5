/*
 * Narrows IMarketTradeAction to its own type without adding members.
 */
namespace SOLRIRO.Markets.Application.Actions.Interfaces;

public interface ISearchMarketNavigateToTradeAction : IMarketTradeAction
{
}
