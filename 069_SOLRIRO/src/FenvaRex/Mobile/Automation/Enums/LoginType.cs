/*
 * Lists the kinds of test login accounts as a plain enum, each named for the account feature or
 * data a test needs, in a different namespace from the other automation constants.
 */
namespace FenvaRex.Mobile.Automation.Enums
{
    public enum LoginType
    {
        /// <summary>
        /// Members have no explicit values, so they are numbered from zero in order: TradesUser is
        /// 0 and is also the default, and MetalsUser is 53. Inserting a member shifts every later
        /// number, while blank lines change nothing.
        /// </summary>
        TradesUser,
        IndividualPositionUser,
        WatchlistUser,
        WatchlistUser2,
        OrdersUser,
        SpreadOptionsUser,
        SpreadSimulationUser,
        TwentyAlertsUser,
        CIUser,
        NFAUser,
        CashEquityUser,
        CashEquityNetPositionsUser,
        CashEquityNoTradeConfirmation,
        CryptoUser,
        InvalidUser,
        NetPositionsUser,
        NoTrailingStopUser,
        NoCommoditiesHistoryUser,
        NoSmartSignalUser,
        ForexUser,
        TradeCostUser,
        NoTradesUser,
        EconomicCalendarUser,
        USDUser,
        NoLinkedAccountsUser,

        BinaryOptionsUser,

        HedgePositionsUser,
        NotificationsUser,
        SmartSignalUser,

        NoEconomicCalendarUser,
        MarketSearchUser,

        QuickDealingUser,

        PerformanceAnalyticsUser,

        NoPriceAlertsUser,

        CFDOptionsUser,
        CFDSimulationUser,
        SpreadNoOptionsUser,
        CFDNoOptionsUser,

        ChineseUser,
        GermanUser,
        JapaneseUser,
        PolishUser,

        NoHedgeUser,

        QuoteUser,

        GBPUser,

        NoMarketsCommentaryUser,

        LinkedAccountsUser,

        UnreadInboxUser,

        CashEquityNoTradesUser,

        MetaTraderUser,

        AccountRestrictionsUser,

        DigitalGoldUser,

        NigoUser,
        MetalsUser
    }
}
