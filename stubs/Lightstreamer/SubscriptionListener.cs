// Stands in for the Lightstreamer .NET client (not the real library; own code written from its callers).
namespace com.lightstreamer.client
{
    /// <summary>Receives the events and item updates of a <see cref="Subscription"/> it was added to.</summary>
    public interface SubscriptionListener
    {
        void onItemUpdate(ItemUpdate update);
        void onListenStart();
        void onListenEnd();
        void onSubscription();
        void onUnsubscription();
    }
}
