/*
 * Overview kinds that option strategies and the stored option order are keyed by.
 */
namespace FenvaRex.Mobile.Core.Enums.ClientFinancialOverview
{
    public enum ClientFinancialOverviewType
    {
        Default,
        CashEquity,
        Crypto,
        DigitalGold
    }
}
