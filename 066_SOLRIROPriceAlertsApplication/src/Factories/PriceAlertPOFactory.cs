/*
 * Wraps price alert models in PriceAlertPO presentation objects, passing along whether to show the
 * market name and the shared formatted-text factory.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Factories;

public class PriceAlertPOFactory : IPriceAlertPOFactory
{
    private readonly IFormattedTextFactory _formattedTextFactory;

    public PriceAlertPOFactory(IFormattedTextFactory formattedTextFactory)
    {
        _formattedTextFactory = formattedTextFactory;
    }

    public IPriceAlertPO Create(IPriceAlert priceAlert, bool shouldShowMarketName)
        => new PriceAlertPO(priceAlert, shouldShowMarketName, _formattedTextFactory);

    /// <summary>
    /// Select is deferred, so no objects are built until the result is enumerated, and each
    /// enumeration builds new PriceAlertPO instances; the same flag applies to every alert.
    /// </summary>
    public IEnumerable<IPriceAlertPO> Create(IEnumerable<IPriceAlert> priceAlerts, bool shouldShowMarketName)
        => priceAlerts.Select(priceAlert => Create(priceAlert, shouldShowMarketName));
}
