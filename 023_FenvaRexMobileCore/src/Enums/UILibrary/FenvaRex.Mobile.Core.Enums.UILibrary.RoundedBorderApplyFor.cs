/*
 * Which side gets rounded border corners; None is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary
{
  public enum RoundedBorderApplyFor
  {
    None,
    Left,
    Right
  }
}
