/*
 * Contract for the command that removes a price alert item from the alerts list and offers an undo
 * snackbar.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Commands.Interfaces;

public interface IDeleteWithUndoPriceAlertCommandBuilder
    : IAsyncGuardedDataContextCommandBuilder<IPriceAlertsPO, IPriceAlertItemPO>
{
}
