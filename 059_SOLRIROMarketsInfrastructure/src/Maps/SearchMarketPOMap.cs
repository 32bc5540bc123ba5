/*
 * Lets Mapster turn a search result presentation object back into its market by returning the
 * wrapped Market itself, not a copy.
 */
using Mapster;
using SOLRIRO.Markets.Application.PresentationObjects;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Markets.Infrastructure.Maps
{
    public class SearchMarketPOMap : IMap
    {
        public void Register()
        {
            TypeAdapterConfig<SearchMarketPO, IMarket>.NewConfig()
                .MapWith(src => src.Market);
        }
    }
}
