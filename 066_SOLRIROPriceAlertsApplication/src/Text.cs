namespace SOLRIRO.PriceAlerts.Application;

/// <summary>Localisation keys of the price alert screens (looked up through the localization provider).</summary>
public static class Text
{
    public const string Waiting = nameof(Waiting);
}
