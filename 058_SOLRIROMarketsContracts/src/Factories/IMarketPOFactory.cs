/*
 * Asynchronously builds the presentation object for a market from its id.
 */
using System.Threading.Tasks;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Markets.Contracts.Factories;

public interface IMarketPOFactory
{
    Task<IMarketPO> Create(MarketId marketId);
}
