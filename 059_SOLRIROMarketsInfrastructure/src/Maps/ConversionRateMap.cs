/*
 * Registers a global Mapster rule so that mapping a ConversionRateFxMarketDTO to IFxConversionRate
 * builds an FxConversionRate from the DTO's currency ids, market id, bid and offer.
 */
using SOLRIRO.Markets.Contracts.Models;
using FenvaRex.Domain.Adapter.Maps.Interfaces;

namespace SOLRIRO.Markets.Infrastructure.Maps;

using Mapster;

using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;

public class ConversionRateMap : IMap
{        
    public void Register()
    {
        TypeAdapterConfig<ConversionRateFxMarketDTO, IFxConversionRate>
            .NewConfig()
            .MapWith(src => new FxConversionRate(src.FromCurrencyId,
                src.ToCurrencyId,
                src.MarketId,
                src.Bid,
                src.Offer));
    }
}
