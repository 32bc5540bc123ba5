namespace FenvaRex.Mobile.Core.Enums {
    public enum TransactionTypeV2 {
        Unknown,
        Market,
        Limit,
        Stop,
        RequestForQuote
    }
}
