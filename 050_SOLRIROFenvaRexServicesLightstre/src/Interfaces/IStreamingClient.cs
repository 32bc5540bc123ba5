/*
 * Disposable contract for a streaming client that adds, removes and clears subscription data,
 * initializes itself, suspends and restores the connection, and raises SubscriptionsCleaned.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces
{
    public interface IStreamingClient : IDisposable
    {
        event EventHandler SubscriptionsCleaned;
        ILsTableSubscriptionData AddSubscription(ILsTableSubscriptionData subscription);
        void RemoveSubscription(ILsTableSubscriptionData lsTableSubscriptionData);
        void RemoveAllSubscriptions();
        void Initialize();
        void SuspendConnection();
        void RestoreConnection();
    }
}
