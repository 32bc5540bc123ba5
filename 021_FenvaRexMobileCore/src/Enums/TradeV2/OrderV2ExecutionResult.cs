/*
 * Outcomes of executing a V2 order: thirteen distinct values plus eight alias names. Each alias
 * shares its target's number, so comparisons cannot tell an alias from its target.
 */
namespace FenvaRex.Mobile.Core.Enums.TradeV2 {
    public enum OrderV2ExecutionResult {
        Confirmed,
        Cancelled,
        Rejected,
        TimeOut,
        Error,
        FatalError,
        BusinessError,
        FailedWithReason,
        ParsingFailed,
        UnhandledFailure,
        OrderFailed,
        QuoteExpired,
        InvalidToken,
        /// <summary>
        /// Five names share Confirmed's value 0, which is also default(OrderV2ExecutionResult). For
        /// example, Success == Accepted is true, and a switch may label only one of them.
        /// </summary>
        Success = Confirmed,
        Successful = Confirmed,
        Accepted = Confirmed,
        OrderExecutedSuccessfully = Confirmed,
        OrderSubmitted = Confirmed,
        Cancel = Cancelled,
        ConfirmationCancelled = Cancelled,
        Timeout = TimeOut
    }
}
