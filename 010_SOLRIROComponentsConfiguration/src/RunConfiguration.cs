/*
 * Holds process-wide settings as static properties that any caller can change.
 */
namespace SOLRIRO.Components.Configuration;

public static class RunConfiguration
{
    /// <summary>
    /// Stays null until a caller assigns a target.
    /// </summary>
    public static Action<string>? DebuggingHelperOutputTarget { get; set; }

    public static bool UseDiagnosticsHandler { get; set; }
}
