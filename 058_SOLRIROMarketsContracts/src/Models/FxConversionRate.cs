/*
 * Holds one FX rate between two currency ids, with an optional bid and offer, and converts in
 * either direction. The Direction chooses the quote: Buy reads Bid and anything else reads Offer.
 * Asking about the currency on the other side of the pair returns the reciprocal. An unknown
 * currency id or a missing quote throws instead of returning a default.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Exceptions;

namespace SOLRIRO.Markets.Contracts.Models;

public class FxConversionRate : IFxConversionRate
{
    public FxConversionRate(int fromCurrencyId, int toCurrencyId, int marketId, decimal? bid, decimal? offer)
    {
        FromCurrencyId = fromCurrencyId;
        ToCurrencyId = toCurrencyId;
        MarketId = marketId;
        Bid = bid;
        Offer = offer;
    }

    public int FromCurrencyId { get; }
    public int ToCurrencyId { get; }
    public int MarketId { get; }
    public decimal? Bid { get; }
    public decimal? Offer { get; }

    public bool HasCurrency(int currencyId)
    {
        return FromCurrencyId == currencyId || ToCurrencyId == currencyId;
    }

    /// <summary>
    /// Example: a rate from currency 1 to currency 2 with Bid 1.25. Asking for Buy from currency 1
    /// returns 1.25, and from currency 2 returns 1 / 1.25 = 0.8.
    /// </summary>
    public decimal GetConversionRateFromCurrency(Direction direction, int fromCurrencyId)
    {
        if (!HasCurrency(fromCurrencyId))
        {
            throw new CiFxConversionRateNotFoundException($"FX Conversion rate does not contain currency id: '{fromCurrencyId}'");
        }

        var conversionRateValue = GetConversionRateFor(direction);

        // A zero quote makes this reciprocal throw a divide-by-zero exception.
        return FromCurrencyId != fromCurrencyId ? decimal.One / conversionRateValue : conversionRateValue;
    }

    /// <summary>
    /// Mirrors GetConversionRateFromCurrency but is keyed on the target id. The rate is inverted
    /// when toCurrencyId is the stored FromCurrencyId.
    /// </summary>
    public decimal GetConversionRateToCurrency(Direction direction, int toCurrencyId)
    {
        if (!HasCurrency(toCurrencyId))
        {
            throw new CiFxConversionRateNotFoundException($"FX Conversion rate does not contain currency id: '{toCurrencyId}'");
        }

        var conversionRateValue = GetConversionRateFor(direction);

        return ToCurrencyId != toCurrencyId ? decimal.One / conversionRateValue : conversionRateValue;
    }

    /// <summary>
    /// Checking this first avoids the exception the conversion methods throw when the chosen quote
    /// is null. It uses the same Bid or Offer choice as GetConversionRateFor.
    /// </summary>
    public bool IsConversionRateAvailable(Direction direction) => (direction == Direction.Buy ? Bid : Offer).HasValue;

    private decimal GetConversionRateFor(Direction direction)
    {
        if (direction == Direction.Buy)
        {
            if (Bid == null)
            {
                throw new SOLRIRO.FenvaRex.Common.Exceptions.CiException("Bid is null");
            }
            return Bid.GetValueOrDefault();
        }
        if (Offer == null)
        {
            throw new SOLRIRO.FenvaRex.Common.Exceptions.CiException("Offer is null");
        }
        return Offer.GetValueOrDefault();
    }
}
