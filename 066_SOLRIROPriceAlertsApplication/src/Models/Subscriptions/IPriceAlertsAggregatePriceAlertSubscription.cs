/*
 * Alert state change event, plus a method that raises it from outside.
 */
using System;

namespace SOLRIRO.PriceAlerts.Application.Models.Subscriptions;

public interface IPriceAlertsAggregatePriceAlertSubscription
{
    event EventHandler<AlertStateChange> ValueChanged;

    void InvokeValueChange(AlertStateChange valueChange);
}
