namespace SOLRIRO.PriceAlerts.Application;

/// <summary>Localisation keys of common messages (looked up through the localization provider).</summary>
public static class CommonMessage
{
    public const string AlertHasBeenUpdated = nameof(AlertHasBeenUpdated);
}
