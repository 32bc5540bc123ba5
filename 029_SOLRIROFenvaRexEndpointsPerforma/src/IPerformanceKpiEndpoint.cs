/*
 * Declares a Refit client contract that posts a batch of performance measurements, returning no
 * body and accepting an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace SOLRIRO.FenvaRex.Endpoints.PerformanceKPI
{
    public interface IPerformanceKPIEndpoint
    {
        [Post("/tradingapi/statistics/performance")]
        Task PostStatisticsPerformance(DTO.ApiStatisticsPerformanceRequestDTO listWatchlistRequestDTO, CancellationToken ct = default(CancellationToken));
    }
}
