/*
 * Adds no members and serves as a distinct IFetchingOrdersStrategy type for default users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrdersDefaultUserStrategy : IFetchingOrdersStrategy
    {
    }
}
