/*
 * Navigation parameter that carries the market tag for an inner tag screen.
 */
using SOLRIRO.Markets.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Markets.Application.NavigationParams.Interfaces;

public interface IMarketsSearchInnerParams
{
    IMarketTagPO MarketTag { get; }
}
