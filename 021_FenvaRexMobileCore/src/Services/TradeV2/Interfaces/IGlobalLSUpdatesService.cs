/*
 * Exposes batches of order changes as an observable, together with calls to start and stop
 * listening.
 */
using FenvaRex.Domain.ChangesNotifications;

namespace FenvaRex.Mobile.Core.Services.TradeV2.Interfaces
{
    public interface IGlobalLSUpdatesService
    {
        IObservable<IList<OrderV2Change>> Delivered { get; }

        void StartListening();

        void StopListening();
    }
}
