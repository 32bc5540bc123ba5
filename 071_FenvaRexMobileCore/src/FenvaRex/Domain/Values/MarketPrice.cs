using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Values;

public class MarketPrice
{
    public MarketPrice(MarketId marketId, decimal? offerPrice, decimal? bidPrice, MarketStatusSummary marketStatusSummary)
    {
        MarketId = marketId;
        OfferPrice = offerPrice;
        BidPrice = bidPrice;
        MarketStatusSummary = marketStatusSummary;
    }

    public MarketId MarketId { get; }

    public decimal? OfferPrice { get; }

    public decimal? BidPrice { get; }

    public MarketStatusSummary MarketStatusSummary { get; }
}
