/*
 * Limit/stop states; None is 0, so an uninitialized value reads as None.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States
{
  public enum LimitStopState
  {
    None,
    Enabled,
    Disabled
  }
}
