/*
 * Horizontal text alignment, with Undefined as the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary
{
  public enum HorizontalTextAlignment
  {
    Undefined,
    Start,
    Center,
    End
  }
}
