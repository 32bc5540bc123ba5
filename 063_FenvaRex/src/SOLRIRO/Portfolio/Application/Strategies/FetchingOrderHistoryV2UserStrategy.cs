/*
 * Returns the current client account's stop-limit history from the V2 repository call as a
 * single-entry dictionary keyed by the client account id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    [AppScoped]
    public class FetchingOrderHistoryV2UserStrategy : IFetchingOrderHistoryV2UserStrategy
    {
        private readonly IOrdersRepository _ordersRepository;
        private readonly IUserAccountIdsProvider _userAccountIdsProvider;

        public FetchingOrderHistoryV2UserStrategy(IOrdersRepository ordersRepository, IUserAccountIdsProvider userAccountIdsProvider)
        {
            _ordersRepository = ordersRepository;
            _userAccountIdsProvider = userAccountIdsProvider;
        }

        /// <summary>
        /// The tradingAccountIds argument is not read. Whatever list is passed, the result holds
        /// exactly one entry, so callers looking up trading account ids find only the client
        /// account id.
        /// </summary>
        public async Task<IDictionary<int, IList<IStopLimitOrderHistory>>> GetOrderHistory(IList<int> tradingAccountIds, CancellationToken ct = default)
        {
            var clientAccountId = _userAccountIdsProvider.GetCurrentClientAccountId();
            // Whatever this call returns, including null, is stored unchanged as the entry's
            // value.
            var ordersV2 = await _ordersRepository.GetStopLimitOrderHistoryV2(clientAccountId, token: ct);
            
            var result = new Dictionary<int, IList<IStopLimitOrderHistory>>
            {
                {clientAccountId, ordersV2}
            };

            return result;
        }
    }
}
