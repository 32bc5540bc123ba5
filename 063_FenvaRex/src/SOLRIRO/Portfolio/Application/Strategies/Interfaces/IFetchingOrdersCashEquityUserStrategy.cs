/*
 * Adds no members and serves as a distinct IFetchingOrdersStrategy type for cash-equity users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrdersCashEquityUserStrategy : IFetchingOrdersStrategy
    {
    }
}
