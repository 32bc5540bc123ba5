namespace FenvaRex.Mobile.Core.Enums.UILibrary.States
{
  public enum ProfitAndLossState
  {
    Neutral,
    Profit,
    Loss
  }
}
