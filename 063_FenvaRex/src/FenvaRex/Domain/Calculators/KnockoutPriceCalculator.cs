/*
 * Picks which quote counts as the buy price and which as the sell price for a knockout. Bear
 * markets swap them, so buy is the bid and sell is the offer; otherwise buy is the offer.
 * IsJapanFXMarket is only stored.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Calculators
{
    public class KnockoutPriceCalculator
    {
        public KnockoutPriceCalculator(bool isJapanFXMarket, KnockoutMarketType knockoutMarketType)
        {
            IsJapanFXMarket = isJapanFXMarket;
            KnockoutMarketType = knockoutMarketType;
        }

        public bool IsJapanFXMarket { get; }

        public KnockoutMarketType KnockoutMarketType { get; }

        public decimal? GetBuyPrice(decimal? offerPrice, decimal? bidPrice)
            => KnockoutMarketType == KnockoutMarketType.Bear ? bidPrice : offerPrice;

        public decimal? GetSellPrice(decimal? offerPrice, decimal? bidPrice)
            => KnockoutMarketType == KnockoutMarketType.Bear ? offerPrice : bidPrice;
    }
}
