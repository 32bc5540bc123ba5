/*
 * Visual variants of a segmented control; Standard is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary
{
  public enum SegmentedControlType
  {
    Standard,
    Slim,
    SlimRight,
    MiniTrade,
    RoundSelector
  }
}
