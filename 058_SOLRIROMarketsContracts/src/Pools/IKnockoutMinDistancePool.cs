using System;
using System.Threading.Tasks;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace SOLRIRO.Markets.Contracts.Pools;

public interface IKnockoutMinDistancePool: IPool, ITasksSafeOperator, IGet<MarketKnockoutMinDistance>, ISuspendablePool
{
    /// <summary>
    /// Triggered when min distance is refreshed
    /// </summary>
    event EventHandler MinDistanceRefreshed;

    /// <summary>
    /// Sets the current market id in the pool.
    /// </summary>
    Task SetMarket(string marketId);
}
