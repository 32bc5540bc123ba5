/*
 * Fetches news headlines, either general or for one market, and a single story by id; each call
 * takes a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface INewsRepository
{
    Task<IEnumerable<IHeadline>> GetHeadlines(CancellationToken ct);

    Task<IEnumerable<IHeadline>> GetHeadlines(IMarket market, CancellationToken ct);

    Task<IStory> GetStory(string storyId, CancellationToken ct);
}
