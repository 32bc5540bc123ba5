/*
 * Horizontal text placements for buttons; Unspecified is value 0, and so the default.
 */
namespace FenvaRex.Mobile.Core.Schemes.Buttons
{
  public enum ButtonHorizontalTextAlignment
  {
    Unspecified,
    Start,
    Center,
    End
  }
}
