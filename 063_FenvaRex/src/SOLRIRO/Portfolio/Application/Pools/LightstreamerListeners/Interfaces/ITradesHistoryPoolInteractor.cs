/*
 * Trade-history pool interactor with a switch for reacting to Lightstreamer V2 updates.
 */
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces
{
    public interface ITradesHistoryPoolInteractor : ITransactionsPoolInteractor<ITradeHistory>
    {
        bool ReactOnLightstreamerUpdatesV2 { get; set; }
    }
}
