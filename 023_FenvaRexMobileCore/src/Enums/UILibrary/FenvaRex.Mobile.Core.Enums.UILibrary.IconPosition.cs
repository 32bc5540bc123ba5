/*
 * Where an icon sits relative to content; Unspecified is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary
{
  public enum IconPosition
  {
    Unspecified,
    Top,
    Left,
    Right
  }
}
