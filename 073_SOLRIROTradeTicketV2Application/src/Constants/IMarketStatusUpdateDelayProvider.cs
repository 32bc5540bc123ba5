namespace SOLRIRO.TradeTicketV2.Application.Constants;

/// <summary>
/// Provides the market status update delay
/// </summary>
public interface IMarketStatusUpdateDelayProvider
{
    /// <summary>
    /// Gets the market status update delay.
    /// </summary>
    /// <returns>The delay.</returns>
    TimeSpan GetMarketStatusUpdateDelay();
}
