/*
 * Shared base for the trade-history fetching strategies, holding the repository, factory and
 * account-id provider that derived strategies use to call the APIs and map their responses.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    public abstract class FetchingTradeHistoryStrategyBase<T>
        where T : class
    {
        protected FetchingTradeHistoryStrategyBase(
            ITradeHistoryRepository tradeHistoryRepository,
            ITradeHistoryFactory tradeHistoryFactory,
            IUserAccountIdsProvider userAccountIdsProvider)
        {
            // Each dependency is passed through NotNull with its parameter name before it is
            // stored, so the check runs once at construction instead of at first use.
            TradeHistoryRepository = tradeHistoryRepository.NotNull(nameof(tradeHistoryRepository));
            TradeHistoryFactory = tradeHistoryFactory.NotNull(nameof(tradeHistoryFactory));
            UserAccountIdsProvider = userAccountIdsProvider.NotNull(nameof(userAccountIdsProvider));
        }

        protected ITradeHistoryRepository TradeHistoryRepository { get; }
        protected ITradeHistoryFactory TradeHistoryFactory { get; }
        protected IUserAccountIdsProvider UserAccountIdsProvider { get; }
    }
}
