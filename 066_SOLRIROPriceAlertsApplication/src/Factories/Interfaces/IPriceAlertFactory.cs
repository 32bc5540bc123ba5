/*
 * Contract for building price alerts, either from individual field values or from an
 * AlertStateChange.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Factories.Interfaces;

public interface IPriceAlertFactory
{
    IPriceAlert Create(
        int alertId,
        IMarket market,
        Direction direction,
        AlertCriterion criterion,
        decimal fillRate,
        AlertExpiry expiry,
        DateTime? expiryDate,
        string emailAddress,
        AlertNotificationMethod? alertNotificationMethod);

    /// <summary>
    /// This asynchronous overload receives only the state change. The synchronous overload below is
    /// given the market explicitly.
    /// </summary>
    Task<IPriceAlert> Create(AlertStateChange alertStateChange);

    IPriceAlert Create(AlertStateChange alertStateChange, IMarket market);
}
