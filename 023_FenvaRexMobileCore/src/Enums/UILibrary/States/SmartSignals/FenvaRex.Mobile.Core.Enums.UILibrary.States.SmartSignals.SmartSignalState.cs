/*
 * Whether a smart signal is live; Live is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.SmartSignals
{
  public enum SmartSignalState
  {
    Live,
    NotLive
  }
}
