/*
 * Dialog styles. The first five take the values 0 to 4; Default is 100, and Alert, Destructive and
 * Pop follow as 101 to 103.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
  public enum DialogStyle
  {
    YesNo,
    Information,
    QuickTradingConfirmation,
    OrderDeletion,
    ConfirmWagerBet,
    Default = 100,
    Alert,
    Destructive,
    Pop
  }
}
