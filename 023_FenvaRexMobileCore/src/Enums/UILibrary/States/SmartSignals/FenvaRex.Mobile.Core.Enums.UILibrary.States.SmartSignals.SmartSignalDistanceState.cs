/*
 * Sign of a smart signal distance; Neutral is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.SmartSignals
{
  public enum SmartSignalDistanceState
  {
    Neutral,
    Negative,
    Positive
  }
}
