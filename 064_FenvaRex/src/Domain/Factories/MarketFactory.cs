/*
 * Returns the given market unchanged and raises MarketHasBeenCreated with its id, so subscribers
 * hear of each market passed through.
 */
using System;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Factories
{
    [SingleInstanceIoCRegistration]
    public class MarketFactory : IMarketFactory
    {
        public event EventHandler<MarketId> MarketHasBeenCreated;

        public IMarket Create(Market market)
        {
            // The event fires before the market is returned, and reading market.Id throws on a
            // null market.
            MarketHasBeenCreated?.Invoke(this, market.Id);
            return market;
        }
    }
}
