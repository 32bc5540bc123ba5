/*
 * Context interface whose GetPositions has the same shape as the one on
 * IFetchingPositionsStrategy.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingPositionsStrategyContext
    {
        /// <summary>
        /// The token parameter is named cancellationToken rather than ct, so callers that use named
        /// arguments must use this name.
        /// </summary>
        public Task<IDictionary<int, IList<IPosition>>> GetPositions(IList<int> tradingAccountIds, int? maxResults = null, CancellationToken cancellationToken = default);
    }
}
