/*
 * Adds no members and serves as a distinct IFetchingTradeHistoryStrategy type for crypto users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingTradeHistoryCryptoUserStrategy : IFetchingTradeHistoryStrategy
    {
    }
}
