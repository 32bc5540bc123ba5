/*
 * Direction button states: active or inactive, each with a pressed form, plus disabled.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States
{
  public enum DirectionSelectionButtonState
  {
    Active,
    ActivePressed,
    Inactive,
    InactivePressed,
    Disabled
  }
}
