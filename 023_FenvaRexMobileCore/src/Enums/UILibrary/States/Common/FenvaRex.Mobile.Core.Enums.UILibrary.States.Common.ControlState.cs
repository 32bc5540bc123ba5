/*
 * General control states; Enabled, not Normal, is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.Common
{
  public enum ControlState
  {
    Enabled,
    Disabled,
    Touched,
    Normal
  }
}
