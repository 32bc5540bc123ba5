/*
 * The order is the reverse of OrderSummaryType. Casting one enum to the other by number therefore
 * maps Crypto to CashEquity.
 */
namespace FenvaRex.Mobile.Core.Enums.TradeV2 {
    public enum DisclaimerType {
        CashEquity,
        Crypto
    }
}
