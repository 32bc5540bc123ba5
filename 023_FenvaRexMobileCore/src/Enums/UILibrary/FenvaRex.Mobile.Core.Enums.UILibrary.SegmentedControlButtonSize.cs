/*
 * Whether segment buttons all get equal width or are sized to their text.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary
{
  public enum SegmentedControlButtonSize
  {
    Equal,
    TextBased
  }
}
