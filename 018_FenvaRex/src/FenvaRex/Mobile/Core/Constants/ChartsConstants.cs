/*
 * Holds fixed timing values and small integer identifiers for chart code as static members, so
 * every caller reads the same numbers without an instance. The TimeSpan fields are static readonly
 * rather than const because a TimeSpan cannot be a compile-time constant.
 */
using System;

namespace FenvaRex.Mobile.Core.Constants
{
  public class ChartsConstants
  {
    public static readonly TimeSpan WaitingTimeForClosingPreviousPage = TimeSpan.FromMilliseconds(200);
    public static readonly TimeSpan PossiblePageRenderingTimeMs = TimeSpan.FromMilliseconds(1200);
    public static readonly TimeSpan LoadingDelay = TimeSpan.FromMilliseconds(300);
    public static readonly TimeSpan MarketLoadingDelay = TimeSpan.FromMilliseconds(300);
    public static readonly TimeSpan JsExecutionDelay = TimeSpan.FromMilliseconds(50);
    public const int NetPositionTemporaryId = 1;
    public const int LimitTemporaryId = 2;
    public const int PositionTemporaryId = 3;
    public const int StopLimitTemporaryId = 4;
    public const int OrderTemporaryId = 3;

    /// <summary>
    /// A const string, so its value is copied into each calling assembly when that assembly is
    /// compiled.
    /// </summary>
    public const string ChartSettingsHeaderData = "chartLayout";
  }
}
