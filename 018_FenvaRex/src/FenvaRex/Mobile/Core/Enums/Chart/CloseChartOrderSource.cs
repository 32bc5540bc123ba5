/*
 * Where a chart close request came from; Unknown is zero and the default.
 */
namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum CloseChartOrderSource
    {
        Unknown,
        TradeOrderConfirmation,
        ChartPrice,
        CloseAllPosition,
        Confirmation,
        ConfirmationWindowAction,
        Trade
    }
}
