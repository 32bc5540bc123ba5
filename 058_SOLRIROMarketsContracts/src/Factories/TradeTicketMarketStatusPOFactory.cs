/*
 * Maps a market status summary and a trade direction to the status presentation object shown on a
 * trade ticket. It returns null when there is no status to show.
 */
using FenvaRex.Domain.Enums;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.PresentationObjects.MarketStatus;

namespace SOLRIRO.Markets.Contracts.Factories;

public class TradeTicketMarketStatusPOFactory : ITradeTicketMarketStatusPOFactory
{
    /// <summary>
    /// CloseOnly yields a presentation object only for Buy. CloseOnly with any other direction, and
    /// every summary not listed, returns null.
    /// </summary>
    public IMarketStatusPO Create(MarketStatusSummary marketStatusSummary, Direction direction)
    {
        return marketStatusSummary switch
        {
            MarketStatusSummary.CloseOnly when direction == Direction.Buy => new CloseOnlyMarketStatusPO(),
            MarketStatusSummary.Indicative => new IndicativeMarketStatusPO(),
            MarketStatusSummary.Suspended => new SuspendedStatusPO(),
            _ => null,
        };
    }
}
