/*
 * V2 transaction kinds. Unknown is 0 and the default, and the cash-equity names are aliases of the
 * generic ones.
 */
namespace FenvaRex.Mobile.Core.Enums {
    public enum TransactionTypeV2 {
        Unknown,
        Market,
        Limit,
        Stop,
        RequestForQuote,
        Derivatives,
        CashEquity,
        BookOrder,
        /// <summary>
        /// CashEquityMarket and Trade are both 1, the value of Market. This value alone cannot tell
        /// a cash-equity market order from a trade.
        /// </summary>
        CashEquityMarket = Market,
        CashEquityLimit = Limit,
        CashEquityStop = Stop,
        CashEquityRFQOrder = RequestForQuote,
        Trade = Market
    }
}
