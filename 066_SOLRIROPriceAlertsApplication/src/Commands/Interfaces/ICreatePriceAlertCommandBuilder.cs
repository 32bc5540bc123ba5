/*
 * Async guarded command builder over an IPriceAlertDetailsViewModel data context; it declares no
 * members of its own.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Commands.Interfaces;

public interface ICreatePriceAlertCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IPriceAlertDetailsViewModel>
{
}
