/*
 * Binds a price alert aggregate as the entity of the shared Subscription base, typed for
 * AlertStateChange data. The manager, task factory and delay are passed straight to the base.
 */
using System;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.SubscriptionsManagers.Base;
using FenvaRex.Domain.Models.Subscriptions.Base;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Models.Subscriptions
{
    public class PriceAlertsAggregatePriceAlertSubscription : Subscription<IPriceAlertsAggregate, AlertStateChange>, IPriceAlertsAggregatePriceAlertSubscription
    {
        public PriceAlertsAggregatePriceAlertSubscription(IPriceAlertsAggregate priceAlertsAggregate, ISubscriptionManager<IPriceAlertsAggregate> subscriptionManager,
            ITaskFactory taskFactory,
            TimeSpan subscriptionDelay) : base(subscriptionManager, taskFactory, subscriptionDelay)
        {
            // Assigned after the base constructor has run, so the entity is available only once
            // construction has finished.
            Entity = priceAlertsAggregate;
        }

        protected override IPriceAlertsAggregate Entity { get; }
    }
}
