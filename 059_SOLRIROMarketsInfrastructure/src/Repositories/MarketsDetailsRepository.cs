/*
 * Fetches market reference data from the market endpoint and maps each response with the injected
 * Mapster mapper. It returns FX conversion rates for the current user's client account and the
 * knockout minimum distance for a market id. Both methods return null, not an empty result, when
 * the endpoint gives nothing back, and for rates also when the rate list is missing.
 */
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.Market;
using SOLRIRO.Markets.Application.Repositories;
using SOLRIRO.Markets.Contracts.Models;
using FenvaRex.Domain.Repositories.Interfaces;

namespace SOLRIRO.Markets.Infrastructure.Repositories;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common;

[SingleInstanceIoCRegistration]
public class MarketsDetailsRepository : IMarketsDetailsRepository
{
    private readonly IMapper _mapper;
    private readonly IMarketEndpoint _marketEndpoint;
    private readonly IUserRepository _userRepository;

    public MarketsDetailsRepository(IMarketEndpoint marketEndpoint, IUserRepository userRepository, IMapper mapper)
    {
        _marketEndpoint = marketEndpoint;
        _userRepository = userRepository;
        _mapper = mapper;
    }

    /// <summary>
    /// The default token cannot be cancelled, so a caller that passes nothing cannot stop the
    /// request.
    /// </summary>
    public async Task<IList<IFxConversionRate>> GetFxConversionRates(CancellationToken token = new CancellationToken())
    {
        // The account id is read from the current user at call time, so the rates returned belong
        // to that user's account.
        var response = await _marketEndpoint.GetConversionRateFxMarkets(_userRepository.GetUser().CurrentClientAccountId, token);
        if(response?.ConversionRateFxMarkets == null)
        {
            return null;
        }

        return _mapper.Map<IList<IFxConversionRate>>(response.ConversionRateFxMarkets);
    }

    public async Task<MarketKnockoutMinDistance> GetKnockoutMinDistance(string marketId,
        CancellationToken token = new CancellationToken())
    {
        var response = await _marketEndpoint.GetKnockoutMinDistance(marketId, token);
        if (response == null)
        {
            return null;
        }
        
        return _mapper.Map<MarketKnockoutMinDistance>(response);
    }
}
