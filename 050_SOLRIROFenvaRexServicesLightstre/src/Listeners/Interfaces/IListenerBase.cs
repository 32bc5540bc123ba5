/*
 * Subscription listener contract that adds a schema string, starting and stopping of updates, and
 * a mocked mode fed through OnMockedUpdate.
 */
using System;
using com.lightstreamer.client;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces
{
    public interface IListenerBase : SubscriptionListener, IDisposable
    {
        string Schema { get; }
        void StartUpdates();
        void StopUpdates();
        void SetIsListenerMocked(bool isListenerMocked);
        void OnMockedUpdate(ItemUpdate update);
    }
}
