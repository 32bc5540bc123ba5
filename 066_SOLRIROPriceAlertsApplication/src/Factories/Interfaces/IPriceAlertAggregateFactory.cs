/*
 * Contract for building a price alerts aggregate from a list of alerts.
 */
using System.Collections.Generic;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Factories.Interfaces;

public interface IPriceAlertAggregateFactory
{
    IPriceAlertsAggregate Create(IList<IPriceAlert> priceAlerts);
}
