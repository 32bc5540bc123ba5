/*
 * Declares async position lookups: one position by order id, and two lists of positions, one keyed
 * by trading account and one by client account.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces
{
    public interface IPositionsRepository
    {
        Task<IPosition> GetPosition(int orderId, CancellationToken ct = default);

        /// <summary>
        /// When maxResults is null, the cap is left to the implementation.
        /// </summary>
        Task<IList<IPosition>> GetOpenPositions(int tradingAccountId, int? maxResults = null, CancellationToken ct = default);

        Task<IList<IPosition>> GetPositionsV2(int clientAccountId, int? maxResults = null, CancellationToken ct = default);
    }
}
