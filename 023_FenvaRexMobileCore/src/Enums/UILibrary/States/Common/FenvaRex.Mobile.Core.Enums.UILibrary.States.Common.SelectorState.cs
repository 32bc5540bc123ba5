/*
 * Selector states that pair checked or unchecked with enabled or disabled.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.Common
{
  public enum SelectorState
  {
    Unchecked,
    Checked,
    DisabledUnchecked,
    DisabledChecked
  }
}
