using FenvaRex.Domain.ChangesNotifications;

namespace FenvaRex.Mobile.Core.Services.TradeV2.Interfaces
{
    /// <summary>Streams the V2 order changes the server pushes, while listening.</summary>
    public interface IGlobalLSUpdatesService
    {
        IObservable<IList<OrderV2Change>> Delivered { get; }

        void StartListening();

        void StopListening();
    }
}
