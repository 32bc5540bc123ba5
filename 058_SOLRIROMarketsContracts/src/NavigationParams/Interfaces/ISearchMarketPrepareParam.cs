/*
 * Navigation parameter that tells the market search screen which mode to open in.
 */
using SOLRIRO.Markets.Contracts.Enums;

namespace SOLRIRO.Markets.Contracts.NavigationParams.Interfaces;

public interface ISearchMarketPrepareParam
{
    SearchMarketState StateParam { get; }
}
