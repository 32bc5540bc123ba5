/*
 * Steps of a quick transaction. NotStarted is 0, so an unset value reads as not started, and Quote
 * comes last at 5 rather than next to Confirmation.
 */
namespace FenvaRex.Mobile.Core.Enums.QuickTrade {
    public enum QuickTransactionState {
        NotStarted,
        Confirmation,
        InProgress,
        Successful,
        Failed,
        Quote
    }
}
