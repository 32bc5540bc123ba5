/*
 * Fetches market tags for the current user's client account from the market endpoint, which is
 * resolved lazily on first use. The response tags are then mapped to IMarketTag through Mapster.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.Market;

namespace SOLRIRO.Markets.Infrastructure.Repositories;

public class TagsRepository(Lazy<IMarketEndpoint> marketEndpoint, IUserRepository userRepository, IMapper mapper) : ITagsRepository
{
    public async Task<IList<IMarketTag>> GetTags()
    {
        var response = await marketEndpoint.Value.TagLookup(userRepository.GetUser().CurrentClientAccountId);
        return mapper.Map<IList<IMarketTag>>(response.Tags);
    }
}
