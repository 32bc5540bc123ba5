/*
 * Named integer border widths; AccordionDivider aliases Small, so it follows any change to Small.
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
  public static class BorderWidth
  {
    public const int None = 0;

    public const int Small = 1;

    public const int AccordionDivider = Small;

    public const int PercentageProgressCircleSmartSignalWinRate = 3;
  }
}
