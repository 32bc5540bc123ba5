/*
 * The three states a close-trade button can show.
 */
namespace FenvaRex.Mobile.Core.Enums.CloseTrade
{
    public enum CloseButtonState
    {
        ReducePosition,
        ClosePosition,
        AcceptQuote
    }
}
