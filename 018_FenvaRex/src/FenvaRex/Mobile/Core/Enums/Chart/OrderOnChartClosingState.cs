namespace FenvaRex.Mobile.Core.Enums.Chart
{
    public enum OrderOnChartClosingState
    {
        NotClosed,
        Cancelled,
        Closed,
        Error,
        OrderDeletedV2,
        ClosePositionV2,
        QuoteRequested
    }
}
