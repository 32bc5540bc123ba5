/*
 * Contract for attaching a Lightstreamer updates listener to a pool interactor and detaching it
 * again.
 */
namespace FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces.Listeners
{
    public interface ITransactionPoolLSUpdatesListener<T>
    {
        void StartListening(ITransactionsPoolInteractor<T> poolInteractor);

        void StopListening();
    }
}
