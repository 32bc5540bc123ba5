/*
 * The part of a UI element that a color applies to, including gradient start and finish.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary
{
  public enum ColorType
  {
    Foreground,
    Background,
    Border,
    Shadow,
    Icon,
    GradientBackgroundStart,
    GradientBackgroundFinish
  }
}
