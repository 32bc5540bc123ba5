/*
 * Asynchronously fetches the list of market tags.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface ITagsRepository
{
    Task<IList<IMarketTag>> GetTags();
}
