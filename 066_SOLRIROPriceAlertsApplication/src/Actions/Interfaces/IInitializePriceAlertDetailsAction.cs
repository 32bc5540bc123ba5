/*
 * Guarded action contract bound to an IPriceAlertDetailsViewModel data context; it adds no
 * members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Actions.Interfaces;

public interface IInitializePriceAlertDetailsAction : IGuardedDataContextAction<IPriceAlertDetailsViewModel>
{
}
