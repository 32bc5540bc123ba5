/*
 * Builds trade ticket status text and icon from a market status summary and trade direction.
 */
using FenvaRex.Domain.Enums;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Contracts.Factories;

public interface ITradeTicketMarketStatusPOFactory
{
    IMarketStatusPO Create(MarketStatusSummary marketStatusSummary, Direction direction);
}
