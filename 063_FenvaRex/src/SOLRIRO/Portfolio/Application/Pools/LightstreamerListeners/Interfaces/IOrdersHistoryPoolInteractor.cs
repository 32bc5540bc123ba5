/*
 * History-order pool interactor over stop-limit order history, with a switch for reacting to
 * Lightstreamer V2 updates.
 */
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces
{
    public interface IOrdersHistoryPoolInteractor : ITransactionsPoolInteractor<IStopLimitOrderHistory>
    {
        bool ReactOnLightstreamerUpdatesV2 { get; set; }
    }
}
