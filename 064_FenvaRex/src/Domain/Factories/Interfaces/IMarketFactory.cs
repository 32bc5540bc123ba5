/*
 * Creates IMarket models from Market data and exposes the MarketHasBeenCreated event, which
 * carries a MarketId.
 */
using System;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IMarketFactory
    {
        event EventHandler<MarketId> MarketHasBeenCreated;

        IMarket Create(Market market);
    }
}
