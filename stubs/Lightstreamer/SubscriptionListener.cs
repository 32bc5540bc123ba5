// Stands in for the Lightstreamer .NET client (not the real library; own code written from its callers).
namespace com.lightstreamer.client
{
    /// <summary>Receives the events and item updates of a <see cref="Subscription"/> it was added to.</summary>
    public interface SubscriptionListener
    {
        void onClearSnapshot(string itemName, int itemPos);
        void onCommandSecondLevelItemLostUpdates(int lostUpdates, string key);
        void onCommandSecondLevelSubscriptionError(int code, string message, string key);
        void onEndOfSnapshot(string itemName, int itemPos);
        void onItemLostUpdates(string itemName, int itemPos, int lostUpdates);
        void onItemUpdate(ItemUpdate update);
        void onListenStart();
        void onListenEnd();
        void onSubscription();
        void onUnsubscription();
        void onSubscriptionError(int code, string message);
        void onRealMaxFrequency(string frequency);
    }
}
