/*
 * Turns a MarketPrice into the UpdateParam used by the market direction selection presentation
 * object. The buy and sell prices can optionally be shifted by adjustment values.
 */
using FenvaRex.Domain.Values;
using static SOLRIRO.Markets.Contracts.PresentationObjects.MarketDirectionSelectionPO;

namespace SOLRIRO.Markets.Contracts.Extensions;

public static class MarketPriceExtensions
{
    /// <summary>
    /// Passes zero adjustments, so the formatted prices and the spread reflect the MarketPrice as
    /// it is.
    /// </summary>
    public static UpdateParam ToUpdateParam(this MarketPrice marketPrice) => marketPrice.ToUpdateParam(decimal.Zero, decimal.Zero);

    /// <summary>
    /// The spread gets the same two adjustment values as the buy and sell prices. The two "was not
    /// set" flags and the status summary are copied through unchanged.
    /// </summary>
    public static UpdateParam ToUpdateParam(this MarketPrice marketPrice, decimal buyPriceAdjustmentValue, decimal sellPriceAdjustmentValue) => new(
        marketPrice.BuyPriceWasNotSet,
        marketPrice.SellPriceWasNotSet,
        marketPrice.GetFormattedBuyPrice(buyPriceAdjustmentValue),
        marketPrice.GetFormattedSellPrice(sellPriceAdjustmentValue),
        marketPrice.CalculateSpread(buyPriceAdjustmentValue, sellPriceAdjustmentValue).FormattedValue,
        marketPrice.MarketStatusSummary);
}
