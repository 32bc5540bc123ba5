/*
 * Where a V2 trade ticket was opened from. Default is 0.
 */
namespace FenvaRex.Mobile.Core.Enums.Trade {
    public enum TradeTicketV2Source {
        Default,
        PositionSell,
        PositionBuy,
        None,
        SparkBuy,
        SparkSell,
        MarketBuy,
        MarketSell,
        /// <summary>
        /// Unknown is an alias of None, value 3. ToString on that value may return either name, and
        /// a switch cannot have case labels for both.
        /// </summary>
        Unknown = None
    }
}
