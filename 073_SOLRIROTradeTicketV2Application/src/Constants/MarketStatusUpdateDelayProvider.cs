/*
 * Returns a fixed five-second market status update delay on every call.
 */
namespace SOLRIRO.TradeTicketV2.Application.Constants;

public class MarketStatusUpdateDelayProvider : IMarketStatusUpdateDelayProvider
{
    public TimeSpan GetMarketStatusUpdateDelay() => TimeSpan.FromSeconds(5);
}
