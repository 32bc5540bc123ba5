/*
 * Adds no members and serves as a distinct IFetchingTradeHistoryStrategy type for cash-equity
 * users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingTradeHistoryCashEquityUserStrategy : IFetchingTradeHistoryStrategy
    {
    }
}
