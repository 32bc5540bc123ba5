/*
 * Price movement states; Normal is 0, so an unset value reads as Normal.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.Common
{
  public enum PriceState
  {
    Normal,
    Up,
    Down,
    NotApplicable
  }
}
