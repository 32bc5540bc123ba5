/*
 * Concrete navigation parameters where callers supply a market and optionally an alert id, and the
 * create/update mode follows from that id.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using SOLRIRO.PriceAlerts.Contracts.Enums;

namespace SOLRIRO.PriceAlerts.Contracts.NavigationParams;

public class PriceAlertPrepareParams : IPriceAlertPrepareParams
{
    public PriceAlertPrepareParams(int? alertId, IMarket market)
    {
        AlertId = alertId;
        Market = market;
    }

    /// <summary>
    /// Leaves AlertId null, so PriceAlertState reports Create.
    /// </summary>
    public PriceAlertPrepareParams(IMarket market)
    {
        Market = market;
    }

    public int? AlertId { get; }

    /// <summary>
    /// Computed on each read: an AlertId of 5 gives Update, null gives Create, including null
    /// passed to the two-argument constructor.
    /// </summary>
    public State PriceAlertState => AlertId == null
        ? State.Create
        : State.Update;

    public IMarket Market { get; }
    
    /// <summary>
    /// Unlike the other properties this is settable after construction, and it stays null unless
    /// assigned.
    /// </summary>
    public Func<IPriceAlertDetailsResult, Task> OnResult { get; set; }
}
