/*
 * Gives a live price stream for a market, or a single awaited price that may be null.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Markets.Contracts.Services;

public interface IMarketPriceObserver
{
    IObservable<MarketPrice> GetMarketPriceObservable(MarketId marketId);
    Task<MarketPrice?> GetMarketPrice(MarketId marketId);

}
