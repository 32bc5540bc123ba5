/*
 * Holds a single fixed diameter, 16, for badges.
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
  public static class Diameter
  {
    public const int Badge = 16;
  }
}
