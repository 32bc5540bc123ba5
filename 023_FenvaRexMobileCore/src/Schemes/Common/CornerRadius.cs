namespace FenvaRex.Mobile.Core.Schemes.Common
{
  public static class CornerRadius
  {
    public const int None = 0;

    public const int Small = 4;

    public const int CellMarketStatusCornerRadius = 5;

    public const int Large = 8;

    /// <summary>
    /// A very big number intended to be used to make sure that the border radius exceeds half of the width/height of a control.
    /// </summary>
    public const int Max = int.MaxValue;
  }
}
