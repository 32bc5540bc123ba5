/*
 * Transaction types combined with a side, numbered 0 to 13 in order. Unknown, None and Undefined
 * are three distinct values, not aliases.
 */
namespace FenvaRex.Domain.Enums
{
    public enum TransactionTypeWithDirectionV2
    {
        Unknown = 0,
        None,
        Undefined,
        Buy,
        Sell,
        RequestForQuote,
        Hybrid,
        BuyCrypto,
        SellCrypto,
        BuyCreditDiscontinued,
        CashEquityMarketBuy,
        CashEquityMarketSell,
        StopLimitBuy,
        StopLimitSell,
    }
}
