using System;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IMarketFactory
    {
        event EventHandler<MarketId> MarketHasBeenCreated;
    }
}
