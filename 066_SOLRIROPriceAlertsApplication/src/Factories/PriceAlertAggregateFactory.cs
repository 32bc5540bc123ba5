/*
 * Builds a price alert aggregate around a given list of alerts. Each aggregate receives the same
 * subscription manager, time span provider and task factory this factory was constructed with.
 * Callers supply only the alerts, and everything the aggregate needs for its subscription comes
 * from here.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using System.Collections.Generic;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Subscriptions;

namespace SOLRIRO.PriceAlerts.Application.Factories
{
    public class PriceAlertAggregateFactory : IPriceAlertAggregateFactory
    {
        private readonly IPriceAlertSubscriptionManager _priceAlertSubscriptionManager;
        private readonly ITimeSpanProvider _timeSpanProvider;
        private readonly ITaskFactory _taskFactory;

        public PriceAlertAggregateFactory(
            IPriceAlertSubscriptionManager priceAlertSubscriptionManager,
            ITimeSpanProvider timeSpanProvider, ITaskFactory taskFactory)
        {
            _priceAlertSubscriptionManager = priceAlertSubscriptionManager;
            _timeSpanProvider = timeSpanProvider;
            _taskFactory = taskFactory;
        }

        public IPriceAlertsAggregate Create(IList<IPriceAlert> priceAlerts)
        {
            // The list is passed on as is, so the aggregate works on the caller's own list
            // instance.
            return new PriceAlertsAggregate(_priceAlertSubscriptionManager, priceAlerts, _timeSpanProvider, _taskFactory);
        }
    }
}
