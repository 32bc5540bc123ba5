/*
 * Message key constant whose value equals its own name.
 */
namespace SOLRIRO.PriceAlerts.Application;

public static class CommonMessage
{
    public const string AlertHasBeenUpdated = nameof(AlertHasBeenUpdated);
}
