/*
 * Narrows IMarketPOCommandsHolder to its own type; MarketCommandsHolder implements it.
 */
namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public interface IMarketCommandsHolder : IMarketPOCommandsHolder
{
}
