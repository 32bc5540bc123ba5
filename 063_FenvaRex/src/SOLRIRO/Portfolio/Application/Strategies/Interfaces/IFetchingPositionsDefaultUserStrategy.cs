/*
 * Adds no members and serves as a distinct IFetchingPositionsStrategy type for default users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingPositionsDefaultUserStrategy : IFetchingPositionsStrategy
    {
    }
}
