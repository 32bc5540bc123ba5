namespace FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces.Listeners
{
    /// <summary>Keeps a pool's items current from the Lightstreamer update processors.</summary>
    public interface ITransactionPoolLSUpdatesListener<T>
    {
        void StartListening(ITransactionsPoolInteractor<T> poolInteractor);

        void StopListening();
    }
}
