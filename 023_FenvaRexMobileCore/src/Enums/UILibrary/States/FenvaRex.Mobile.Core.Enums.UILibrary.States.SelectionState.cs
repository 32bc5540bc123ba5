/*
 * Two-value selection flag; NotSelected is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States
{
  public enum SelectionState
  {
    NotSelected,
    Selected
  }
}
