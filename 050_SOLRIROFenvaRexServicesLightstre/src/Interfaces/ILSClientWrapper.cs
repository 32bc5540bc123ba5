/*
 * Disposable wrapper contract over a Lightstreamer client: open or close the connection, subscribe
 * or unsubscribe, and read the current subscriptions and status. Both OpenConnection arguments
 * default to null.
 */
using System;
using System.Collections.Generic;
using com.lightstreamer.client;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces
{
    public interface ILSClientWrapper : IDisposable
    {
        IEnumerable<Subscription> Subscriptions { get; }
        LightstreamerStatus Status { get; }
        void OpenConnection(ConnectionInfo connectionInfo = null, ClientListener clientListener = null);
        void CloseConnection();
        void Subscribe(Subscription subscription);
        void Unsubscribe(Subscription subscription);
    }
}
