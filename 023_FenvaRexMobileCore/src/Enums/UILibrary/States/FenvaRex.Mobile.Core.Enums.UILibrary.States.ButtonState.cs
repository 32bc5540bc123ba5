/*
 * Button visual states; Normal is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States
{
  public enum ButtonState
  {
    Normal,
    Pressed,
    Disabled,
    Selected
  }
}
