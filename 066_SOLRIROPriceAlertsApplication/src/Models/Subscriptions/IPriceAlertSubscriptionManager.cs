/*
 * Subscription manager for IPriceAlertsAggregate entities, with no extra members.
 */
using FenvaRex.Domain.Interfaces.SubscriptionsManagers.Base;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Models.Subscriptions;

public interface IPriceAlertSubscriptionManager : ISubscriptionManager<IPriceAlertsAggregate>
{
}
