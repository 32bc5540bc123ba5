/*
 * Adds no members and serves as a distinct IFetchingPositionsStrategy type for cash-equity users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingPositionsCashEquityUserStrategy : IFetchingPositionsStrategy
    {
    }
}
