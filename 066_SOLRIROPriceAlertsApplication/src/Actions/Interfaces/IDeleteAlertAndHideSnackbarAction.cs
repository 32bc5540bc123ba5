/*
 * Contract for the action that commits a pending alert deletion on a price alerts data context.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Actions.Interfaces;

public interface IDeleteAlertAndHideSnackbarAction : IGuardedDataContextAction<IPriceAlertsPO>
{
}
