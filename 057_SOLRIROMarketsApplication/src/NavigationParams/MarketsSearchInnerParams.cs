/*
 * Carries the tag a user picked in the market search tags view to the inner tag screen;
 * MarketSearchTagsPO creates one on each tag selection.
 */
using SOLRIRO.Markets.Application.NavigationParams.Interfaces;
using SOLRIRO.Markets.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Markets.Application.NavigationParams
{
    public class MarketsSearchInnerParams : IMarketsSearchInnerParams
    {
        public MarketsSearchInnerParams(IMarketTagPO marketTag)
        {
            MarketTag = marketTag;
        }

        public IMarketTagPO MarketTag { get; }
    }
}
