namespace FenvaRex.Mobile.Core.Enums.TradeV2 {
    public enum OrderV2ExecutionResult {
        Confirmed,
        Cancelled,
        Rejected,
        TimeOut
    }
}
