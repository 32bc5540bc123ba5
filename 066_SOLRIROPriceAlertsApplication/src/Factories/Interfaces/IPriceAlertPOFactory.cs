/*
 * Contract that wraps price alerts as presentation objects, singly or as a sequence, with a flag
 * for showing the market name.
 */
using System.Collections.Generic;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Factories.Interfaces;

public interface IPriceAlertPOFactory
{
    IPriceAlertPO Create(IPriceAlert priceAlert, bool shouldShowMarketName);
    IEnumerable<IPriceAlertPO> Create(IEnumerable<IPriceAlert> priceAlerts, bool shouldShowMarketName);
}
