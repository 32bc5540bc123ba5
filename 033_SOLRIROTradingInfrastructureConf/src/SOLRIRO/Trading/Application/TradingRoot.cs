namespace SOLRIRO.Trading.Application;

/// <summary>
/// Marks the application layer assembly of the trading module.
/// </summary>
public sealed class TradingRoot
{
}
