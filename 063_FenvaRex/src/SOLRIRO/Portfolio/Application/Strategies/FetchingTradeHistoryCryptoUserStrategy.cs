/*
 * Fetches trade history for a crypto user: every trading account except the crypto one goes
 * through the per-account API, and the client account goes through the V2 API. All requests start
 * together and the results come back as a dictionary keyed by the int each request was wrapped
 * with. The repository, factory and account-id provider come from
 * FetchingTradeHistoryStrategyBase, and the factory turns each API response into ITradeHistory
 * items.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Helpers;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using System.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    [SingleInstanceIoCRegistration]
    public class FetchingTradeHistoryCryptoUserStrategy : FetchingTradeHistoryStrategyBase<List<ApiTradeHistoryV2DTO>>, IFetchingTradeHistoryCryptoUserStrategy
    {
        public FetchingTradeHistoryCryptoUserStrategy(
            ITradeHistoryRepository tradeHistoryRepository,
            ITradeHistoryFactory tradeHistoryFactory,
            IUserAccountIdsProvider userAccountIdsProvider)
            : base(tradeHistoryRepository, tradeHistoryFactory, userAccountIdsProvider)
        {
        }

        public async Task<IDictionary<int, IList<ITradeHistory>>> GetTradeHistory(
            IList<int> tradingAccountIds,
            int maxResults = 100,
            CancellationToken ct = default)
        {
            var clientAccountId = UserAccountIdsProvider.GetCurrentClientAccountId();
            var cryptoTradingAccountId = UserAccountIdsProvider.GetTradingAccountId(AccountType.Crypto);
            // With ids given, the client account id is filtered out because it is fetched
            // separately through V2 below; with null, the provider's full trading account id list
            // is used instead.
            var restOfTradingAccountIds = (tradingAccountIds?
                                          .Where(x => x != clientAccountId))
                                          ?? UserAccountIdsProvider.GetTradingAccountIds();

            // Calling each async fetch here starts it at once, so the per-account requests run
            // concurrently. Example: ids [10, 20, 30] with client 10 and crypto 30 leave only 20
            // for the per-account API.
            var tradingAccountpositionsTasks = restOfTradingAccountIds.Where(id => id != cryptoTradingAccountId)
                .Select(tradingAccountId => new TaskExecutionWrapper<int, IList<ITradeHistory>>(
                    tradingAccountId,
                    GetTradeHistoryFromApi(tradingAccountId, maxResults, ct)))
                .ToList();

            // The client account is always added, whatever ids were passed in, and is fetched
            // through the V2 endpoint.
            tradingAccountpositionsTasks.Add(new TaskExecutionWrapper<int, IList<ITradeHistory>>(
                UserAccountIdsProvider.GetCurrentClientAccountId(),
                GetTradeHistoryFromApiV2(UserAccountIdsProvider.GetCurrentClientAccountId(), maxResults, ct)));

            // Waits for all wrapped requests before the results are gathered; the dictionary is
            // built only after this returns.
            await tradingAccountpositionsTasks.ExecuteAllAndThrowIfAllFailed();
            return tradingAccountpositionsTasks.ToResultsDictionary();
        }

        /// <summary>
        /// Per-account path: raw trade details for one trading account, mapped to domain items by
        /// the factory.
        /// </summary>
        private async Task<IList<ITradeHistory>> GetTradeHistoryFromApi(
            int tradingAccountId,
            int maxResults,
            CancellationToken ct)
        {
            var tradingDetailsListDto = await TradeHistoryRepository.GetTradeHistoryFromApi(tradingAccountId, maxResults, ct);

            return await TradeHistoryFactory.Create(tradingDetailsListDto, ct);
        }

        /// <summary>
        /// V2 path, queried by client account id rather than by trading account id, then mapped by
        /// the factory's V2 overload.
        /// </summary>
        private async Task<IList<ITradeHistory>> GetTradeHistoryFromApiV2(
            int clientAccountId,
            int maxResults,
            CancellationToken ct)
        {
            var tradeHistoryV2List = await TradeHistoryRepository.GetTradeHistoryV2FromApi(clientAccountId, maxResults, ct);

            return await TradeHistoryFactory.Create(tradeHistoryV2List, ct);
        }
    }
}
