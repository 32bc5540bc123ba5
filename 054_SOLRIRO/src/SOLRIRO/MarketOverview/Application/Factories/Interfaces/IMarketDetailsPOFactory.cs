/*
 * Creates a market details presentation object from a market and a stream of MarketPrice values.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using System;
using System.Runtime.CompilerServices;

namespace SOLRIRO.MarketOverview.Application.Factories.Interfaces;

public interface IMarketDetailsPOFactory
{
    IMarketDetailsPO Create(IMarket market, IObservable<MarketPrice> marketPriceObservable);
}
