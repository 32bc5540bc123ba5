/*
 * Adds no members and serves as a distinct IFetchingOrderHistoryStrategy type for crypto users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrderHistoryCryptoUserStrategy : IFetchingOrderHistoryStrategy
    {
    }
}
