/*
 * Single-character text pieces kept as constants so callers share one spelling of each symbol.
 */
namespace FenvaRex.Mobile.Core.Constants
{
  public static class TextConstants
  {
    public const string SpaceCharacter = " ";
    /// <summary>
    /// U+00A0 renders like a space but does not allow a line break, unlike SpaceCharacter.
    /// </summary>
    public const string NonBreakingSpaceCharacter = "\u00A0";
    /// <summary>
    /// One ellipsis character, not three separate dots.
    /// </summary>
    public const string EllipsisCharacter = "…";
    public const string ExclamationMark = "!";
    public const string Percentage = "%";
    public const string Plus = "+";
    public const string Minus = "-";
    public const string Slash = "/";
    public const string LessThanOrEqualTo = "≤";
    public const string GreaterThanOrEqualTo = "≥";
  }
}
