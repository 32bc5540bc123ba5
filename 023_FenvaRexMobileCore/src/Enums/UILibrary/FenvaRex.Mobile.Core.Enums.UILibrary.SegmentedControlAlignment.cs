/*
 * Alignment of a segmented control; Left is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary
{
  public enum SegmentedControlAlignment
  {
    Left,
    Right,
    Center
  }
}
