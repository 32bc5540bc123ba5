/*
 * Timeframe bar states; Standard is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.SmartSignals
{
  public enum SmartSignalTimeframeBarState
  {
    Standard,
    Finishing
  }
}
