/*
 * Properties that formatted-text styling can set; TextColor is an alias with the same value as
 * ForegroundColor.
 */
namespace FenvaRex.Mobile.Core.Enums.FormattedText
{
  public enum StyledProperty
  {
    Rotation,
    ForegroundColor,
    FontSize,
    TextType,
    TextColor = ForegroundColor
  }
}
