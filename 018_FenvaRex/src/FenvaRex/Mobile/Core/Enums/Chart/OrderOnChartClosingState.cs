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

        /// <summary>The position closing action's name for a close that went through: the same state as <see cref="Closed"/>.</summary>
        Success = Closed
    }
}
