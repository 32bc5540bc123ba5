/*
 * Lists the two order summary kinds: Crypto is 0 and CashEquity is 1.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum OrderSummaryType
    {
        Crypto,
        CashEquity
    }
}
