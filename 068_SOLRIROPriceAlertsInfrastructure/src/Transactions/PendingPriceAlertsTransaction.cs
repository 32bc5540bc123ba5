/*
 * Wraps a price alerts aggregate as a pending transaction for the pool abstractions and exposes it
 * unchanged.
 */
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Pools.Abstractions;

namespace SOLRIRO.PriceAlerts.Infrastructure.Transactions;

public class PendingPriceAlertsTransaction(IPriceAlertsAggregate priceAlertsAggregate) : IPendingTransaction
{
    public IPriceAlertsAggregate PriceAlertsAggregate { get; } = priceAlertsAggregate;
}
