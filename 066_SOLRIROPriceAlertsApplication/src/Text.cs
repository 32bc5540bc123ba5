/*
 * Text key constant whose value equals its own name.
 */
namespace SOLRIRO.PriceAlerts.Application;

public static class Text
{
    public const string Waiting = nameof(Waiting);
}
