/*
 * Adds no members and serves as a distinct IFetchingOrderHistoryStrategy type for DMA clients.
 */
namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrderHistoryDMAClientStrategy : IFetchingOrderHistoryStrategy
    {
    }
}
