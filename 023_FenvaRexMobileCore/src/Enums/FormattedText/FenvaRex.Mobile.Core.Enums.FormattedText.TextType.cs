/*
 * Text variants for formatted text: Standard, three price layouts, and Bold.
 */
namespace FenvaRex.Mobile.Core.Enums.FormattedText
{
  public enum TextType
  {
    Standard,
    Price,
    PriceSuperscript,
    PriceLeftColumn,
    Bold
  }
}
