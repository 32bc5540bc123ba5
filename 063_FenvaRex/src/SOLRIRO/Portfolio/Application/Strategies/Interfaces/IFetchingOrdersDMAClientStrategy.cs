/*
 * Adds no members and serves as a distinct IFetchingOrdersStrategy type for DMA clients.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrdersDMAClientStrategy : IFetchingOrdersStrategy
    {
    }
}
