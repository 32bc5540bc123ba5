/*
 * Narrows IMarketPOCommandsHolder to its own type without adding members.
 */
using SOLRIRO.Markets.Contracts;

namespace SOLRIRO.Markets.Application.CommandHolders;

public interface ISearchMarketCommandsHolder : IMarketPOCommandsHolder
{
}
