/*
 * Adds no members and serves as a distinct IFetchingOrderHistoryStrategy type for default users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrderHistoryDefaultUserStrategy : IFetchingOrderHistoryStrategy
    {
    }
}
