/*
 * A market holder that also exposes its buy and sell direction selection presentation object.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public interface IMarketDirectionSelectionHolder: IMarketHolder
{
    MarketDirectionSelectionPO MarketDirectionSelectionPO { get; }
}
