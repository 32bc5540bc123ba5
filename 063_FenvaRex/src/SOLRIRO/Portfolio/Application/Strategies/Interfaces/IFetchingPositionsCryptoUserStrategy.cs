/*
 * Adds no members and serves as a distinct IFetchingPositionsStrategy type for crypto users.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingPositionsCryptoUserStrategy : IFetchingPositionsStrategy
    {
    }
}
