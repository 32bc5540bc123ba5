/*
 * Quantity status for quick trading; Unknown is the default zero value.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States.QuickTrading
{
  public enum QuickTradingQuantityState
  {
    Unknown,
    MarketClosed,
    NoQuantity,
    QuantityFilled
  }
}
