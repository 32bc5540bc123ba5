/*
 * Navigation parameter that carries the search state to open market search with; it is set once in
 * the constructor and cannot change.
 */
using SOLRIRO.Markets.Contracts.Enums;
using SOLRIRO.Markets.Contracts.NavigationParams.Interfaces;

namespace SOLRIRO.Markets.Contracts.NavigationParams;

public class SearchMarketPrepareParam : ISearchMarketPrepareParam
{
    public SearchMarketPrepareParam(SearchMarketState stateParam)
    {
        StateParam = stateParam;
    }

    public SearchMarketState StateParam { get; }
}
