/*
 * Kinds of value the overview can show, including the empty and separator entries used by the
 * customisation list. Each member carries CFOOptionType flags saying whether it belongs to the
 * cash equity overview, the crypto overview or both, and some members also set IsDefault to false.
 * Code that builds option lists for an overview type can filter on these flags.
 */
using FenvaRex.Mobile.Core.Attributes;

namespace FenvaRex.Mobile.Core.Enums.ClientFinancialOverview
{
    public enum ClientFinancialOverviewOptionType
    {
        [CFOOptionType(IsCashEquityOption = true, IsCryptoOption = true)]
        Empty,

        [CFOOptionType(IsCashEquityOption = true, IsCryptoOption = true)]
        NetEquity,

        [CFOOptionType(IsCashEquityOption = true, IsCryptoOption = true)]
        PnL,

        [CFOOptionType(IsCashEquityOption = true, IsCryptoOption = true)]
        AvailableToTrade,

        [CFOOptionType(IsCashEquityOption = true, IsCryptoOption = true)]
        Cash,

        /// <summary>
        /// TotalMargin and MarginIndicator set only the crypto flag.
        /// </summary>
        [CFOOptionType(IsCryptoOption = true)]
        TotalMargin,

        [CFOOptionType(IsCryptoOption = true)]
        MarginIndicator,

        [CFOOptionType(IsCashEquityOption = true, IsDefault = false)]
        TotalMarginRequirement,

        [CFOOptionType(IsCashEquityOption = true, IsDefault = false)]
        TradableFunds,

        /// <summary>
        /// The two separators are members of the same enum, so they can sit in one list with the
        /// real options and be ordered with them.
        /// </summary>
        [CFOOptionType(IsCashEquityOption = true, IsCryptoOption = true)]
        VisibleSeparator,

        [CFOOptionType(IsCashEquityOption = true, IsCryptoOption = true)]
        NotVisibleSeparator,

        /// <summary>
        /// CryptoValue and CryptoPnl set the cash equity and default flags to false and set only
        /// the crypto flag to true.
        /// </summary>
        [CFOOptionType(IsCashEquityOption = false, IsDefault = false, IsCryptoOption = true)]
        CryptoValue,

        [CFOOptionType(IsCashEquityOption = false, IsDefault = false, IsCryptoOption = true)]
        CryptoPnl
    }
}
