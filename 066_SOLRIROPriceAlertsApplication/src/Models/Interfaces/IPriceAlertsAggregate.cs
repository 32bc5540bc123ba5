/*
 * Contract for a collection of price alerts. It reports whether the alert limit is reached,
 * exposes its subscription and compares for equivalence with other aggregates.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Subscriptions;

namespace SOLRIRO.PriceAlerts.Application.Models.Interfaces
{
    public interface IPriceAlertsAggregate : ISubscriptionEquivalentComparer<IPriceAlertsAggregate>
    {
        bool IsMaxAlertAmountReached { get; }
        IPriceAlertsAggregatePriceAlertSubscription PriceAlertSubscription { get; }

        IList<IPriceAlert> GetPriceAlerts();
    }
}
