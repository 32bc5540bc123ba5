/*
 * Groups a list of price alerts and reports whether the alert limit has been reached. It also owns
 * the subscription through which the group receives alert state changes.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Subscriptions;

namespace SOLRIRO.PriceAlerts.Application.Models
{
    public class PriceAlertsAggregate : IPriceAlertsAggregate
    {
        /// <summary>
        /// IsMaxAlertAmountReached becomes true at this count; for example, 19 alerts allow one
        /// more and 20 do not.
        /// </summary>
        private const int MaxPriceAlertsCount = 20;

        private readonly IList<IPriceAlert> _priceAlerts;

        public PriceAlertsAggregate(IPriceAlertSubscriptionManager priceAlertSubscriptionManager,
            IList<IPriceAlert> priceAlerts, ITimeSpanProvider timeSpanProvider, ITaskFactory taskFactory)
        {
            _priceAlerts = priceAlerts;

            // The subscription is built here with a delay taken from the provider's half time
            // span, and it receives this aggregate as its entity.
            PriceAlertSubscription = new PriceAlertsAggregatePriceAlertSubscription(this, priceAlertSubscriptionManager, taskFactory,
                timeSpanProvider.GetTimeSpanFor(TimeSpanType.Half));
        }

        public bool IsMaxAlertAmountReached => _priceAlerts.Count >= MaxPriceAlertsCount;

        public IPriceAlertsAggregatePriceAlertSubscription PriceAlertSubscription { get; }

        public IList<IPriceAlert> GetPriceAlerts()
        {
            // Returns the same list the aggregate was built with, not a copy.
            return _priceAlerts;
        }

        bool ISubscriptionEquivalentComparer<IPriceAlertsAggregate>.IsSubscriptionEquivalent(IPriceAlertsAggregate entity)
        {
            // Any non-null aggregate counts as equivalent for subscription purposes.
            return entity is not null;
        }
    }
}
