/*
 * Parameters for preparing a price alert: a market, an optional alert id, a create/update mode,
 * and results typed as IPriceAlertDetailsResult.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using SOLRIRO.PriceAlerts.Contracts.Enums;

namespace SOLRIRO.PriceAlerts.Contracts;

public interface IPriceAlertPrepareParams : IMarketHolder, IResultParameter<IPriceAlertDetailsResult>
{
    int? AlertId { get; }
    State PriceAlertState { get; }
}
