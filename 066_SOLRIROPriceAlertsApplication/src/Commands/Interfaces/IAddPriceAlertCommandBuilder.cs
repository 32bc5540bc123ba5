/*
 * Async guarded command builder whose data context is an IPriceAlertsPO; it adds no members.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Commands.Interfaces;

public interface IAddPriceAlertCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IPriceAlertsPO>
{
}
