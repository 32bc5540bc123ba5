/*
 * Outcomes of closing an order on a chart. Success aliases Closed, so the two compare equal, and
 * default(OrderOnChartClosingState) is NotClosed.
 */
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
        QuoteRequested,
        Aborted,
        ClosingProblems,
        Failed,
        NavigateToOrders,
        NavigateToTradeTicket,
        None,
        Processing,
        Unsuccessful,
        WentToStub,

        Success = Closed
    }
}
