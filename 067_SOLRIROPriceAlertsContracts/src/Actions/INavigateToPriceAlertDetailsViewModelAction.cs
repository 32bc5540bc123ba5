/*
 * Guarded action that takes prepare parameters and returns a PriceAlertDetailsResult.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.PriceAlerts.Contracts.Actions;

public interface INavigateToPriceAlertDetailsViewModelAction : IGuardedResultAction<IPriceAlertPrepareParams, PriceAlertDetailsResult>
{
}
