/*
 * Adds no members and serves as a distinct IFetchingTradeHistoryStrategy type for default users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingTradeHistoryDefaultUserStrategy : IFetchingTradeHistoryStrategy
    {
    }
}
