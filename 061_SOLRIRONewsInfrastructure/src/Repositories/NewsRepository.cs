/*
 * Reads news through INewsEndpoint in three ways: general headlines for the current thread's
 * region, headlines for one market, and a single story by id. Both headline calls pass the
 * repository's culture id and a cap of 25 results. Their responses become Headline objects whose
 * story ids are invariant-culture strings, which GetStory later parses back to int.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.News;
using SOLRIRO.FenvaRex.Endpoints.News.DTO.Response;

namespace SOLRIRO.News.Infrastructure.Repositories;

public class NewsRepository(INewsEndpoint newsEndpoint, ICulturesRepository culturesRepository) : INewsRepository
{
    private const int MaxResults = 25;

    public async Task<IEnumerable<IHeadline>> GetHeadlines(CancellationToken ct) =>
        ToHeadlines(await newsEndpoint.GetHeadlines(RegionInfo.CurrentRegion.TwoLetterISORegionName, culturesRepository.CultureId, MaxResults, ct));

    public async Task<IEnumerable<IHeadline>> GetHeadlines(IMarket market, CancellationToken ct) =>
        ToHeadlines(await newsEndpoint.GetMarketReportHeadlines((int)market.Id, culturesRepository.CultureId, MaxResults, ct));

    public async Task<IStory> GetStory(string storyId, CancellationToken ct)
    {
        var response = await newsEndpoint.GetStory(int.Parse(storyId, CultureInfo.InvariantCulture), ct);
        return new Story(response.Story, response.StoryInHtml);
    }

    /// <summary>
    /// A null response or a null headline list gives an empty list instead of an exception.
    /// </summary>
    private static IEnumerable<IHeadline> ToHeadlines(HeadlinesResponseDTO response) =>
        (response?.Headlines ?? []).Select(h => new Headline(h.StoryId.ToString(CultureInfo.InvariantCulture), h.Headline, h.PublishDate)).ToList();
}
