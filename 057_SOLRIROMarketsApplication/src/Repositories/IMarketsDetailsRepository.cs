/*
 * Async lookups of FX conversion rates and of a market's knockout minimum distance, keyed by a
 * string market id. Each lookup takes an optional cancellation token.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Markets.Contracts.Models;

namespace SOLRIRO.Markets.Application.Repositories;

public interface IMarketsDetailsRepository
{
    Task<IList<IFxConversionRate>> GetFxConversionRates(CancellationToken token = default(CancellationToken));

    Task<MarketKnockoutMinDistance> GetKnockoutMinDistance(string marketId,
        CancellationToken token = default(CancellationToken));
}
