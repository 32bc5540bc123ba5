/*
 * Profit and loss states. Positive and Negative share the values of Profit and Loss (1 and 2), and
 * Initial and Standard follow as 3 and 4.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.States
{
  public enum ProfitAndLossState
  {
    Neutral,
    Profit,
    Loss,
    Positive = Profit,
    Negative = Loss,
    Initial,
    Standard
  }
}
