/*
 * Adds no members and serves as a distinct IFetchingOrderHistoryStrategy type for V2 users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrderHistoryV2UserStrategy : IFetchingOrderHistoryStrategy
    {
    }
}
