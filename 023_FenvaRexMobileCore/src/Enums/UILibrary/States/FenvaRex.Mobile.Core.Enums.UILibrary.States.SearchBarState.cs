/*
 * Search bar activity; Inactive is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States
{
  public enum SearchBarState
  {
    Inactive,
    Active
  }
}
