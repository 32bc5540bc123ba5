namespace FenvaRex.Mobile.Core.Extensions;

public static class StringBoldExtensions
{
    /// <summary>The text marked bold in the markup the app's formatted labels read (as <c>&lt;font&gt;</c> marks a colour).</summary>
    public static string WrapInBoldAttributes(this string value) => $"<b>{value}</b>";
}
