/*
 * Smart signal direction joined with live status: buy or sell, each live or not live.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.SmartSignals
{
  public enum SmartSignalDirectionState
  {
    BuyLive,
    SellLive,
    BuyNotLive,
    SellNotLive
  }
}
