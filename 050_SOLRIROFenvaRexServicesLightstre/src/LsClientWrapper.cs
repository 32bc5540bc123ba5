/*
 * Wraps one LightstreamerClient so that callers can connect with a ConnectionInfo, disconnect, add
 * or drop subscriptions, and read the state as a LightstreamerStatus. OpenConnection copies the
 * connection details and timeouts onto the client, swaps in the given listener, and then connects,
 * so the details are always set before each connect. Subscribe and Unsubscribe log failures
 * instead of throwing. Dispose detaches the last listener and disconnects.
 */
using com.lightstreamer.client;
using NLog;
using System;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer
{
    public class LSClientWrapper : ILSClientWrapper
    {
        private readonly LightstreamerClient _client;
        /// <summary>
        /// Holds the listener from the most recent OpenConnection that passed one. It is removed
        /// before a new one is added and again in Dispose, so at most one listener from this class
        /// is registered at a time.
        /// </summary>
        private ClientListener _lastClientListener;
        /// <summary>
        /// Both constructor arguments are null, so the server address and adapter set come only
        /// from SetConnectionInformation.
        /// </summary>
        public LSClientWrapper() => _client = new LightstreamerClient(null, null);
        public IEnumerable<Subscription> Subscriptions => _client.Subscriptions;
        /// <summary>
        /// Translates the client's status text. Any text not listed in MapToLightstreamerStatus,
        /// including null, makes this getter throw NotImplementedException.
        /// </summary>
        public LightstreamerStatus Status => MapToLightstreamerStatus(_client?.Status);

        public void OpenConnection(ConnectionInfo connectionInfo = null, ClientListener clientListener = null)
        {
            // With no connection info nothing changes: the listener is not swapped and connect is
            // not called.
            if (connectionInfo == null)
                return;

            SetConnectionInformation(connectionInfo);
            // A null listener keeps whatever listener is already registered.
            SetClientListener(clientListener);

            _client.connect();
        }

        public void CloseConnection() => _client.disconnect();

        public void Subscribe(Subscription subscription)
        {
            try
            {
                _client.subscribe(subscription);
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so the caller gets no signal that the
                // subscription was rejected.
                AnotarLogger.ErrorException("Method: 'Void Subscribe(Subscription)'. Line: ~57. " + "Lightstreamer subscribe exception", e);
            }
        }

        public void Unsubscribe(Subscription subscription)
        {
            try
            {
                _client.unsubscribe(subscription);
            }
            catch (Exception e)
            {
                // As in Subscribe, the caller cannot tell whether the unsubscribe failed.
                AnotarLogger.ErrorException("Method: 'Void Unsubscribe(Subscription)'. Line: ~69. " + "Lightstreamer unsubscribe exception", e);
            }
        }

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Detaches only the listener recorded by SetClientListener, then disconnects. The
            // disposing flag does not change these steps.
            _client.removeListener(_lastClientListener);
            _client.disconnect();
        }
        #endregion

        #region Helpers

        private void SetClientListener(ClientListener listener)
        {
            if (listener == null)
                return;

            if (_lastClientListener != null)
                _client.removeListener(_lastClientListener);

            _lastClientListener = listener;
            _client.addListener(_lastClientListener);
        }

        private void SetConnectionInformation(ConnectionInfo connectionInfo)
        {
            // Only these eight values are copied. The other ConnectionInfo fields are not applied
            // to the client.
            _client.connectionDetails.ServerAddress = connectionInfo.PushServerUrl;
            _client.connectionDetails.AdapterSet = connectionInfo.Adapter;
            _client.connectionDetails.User = connectionInfo.Username;
            _client.connectionDetails.Password = connectionInfo.Password;


            _client.connectionOptions.ReconnectTimeout = connectionInfo.ReconnectionTimeoutMillis;
            // The idle timeout takes the connect timeout value, for example 30000 ms when
            // StreamingClient builds the info.
            _client.connectionOptions.IdleTimeout = connectionInfo.ConnectTimeoutMillis;
            _client.connectionOptions.SessionRecoveryTimeout = connectionInfo.RecoveryTimeoutMillis;
            _client.connectionOptions.KeepaliveInterval = connectionInfo.KeepaliveMillis;
        }

        private static LightstreamerStatus MapToLightstreamerStatus(string status)
        {
            switch (status)
            {
                case "CONNECTING":
                    return LightstreamerStatus.Connecting;
                case "CONNECTED:STREAM-SENSING":
                    return LightstreamerStatus.ConnectedStreamSensing;
                case "CONNECTED:WS-STREAMING":
                    return LightstreamerStatus.ConnectedWsStreaming;
                case "CONNECTED:HTTP-STREAMING":
                    return LightstreamerStatus.ConnectedHttpStreaming;
                case "CONNECTED:WS-POLLING":
                    return LightstreamerStatus.ConnectedWsPolling;
                case "CONNECTED:HTTP-POLLING":
                    return LightstreamerStatus.ConnectedHttpPolling;
                case "STALLED":
                    return LightstreamerStatus.Stalled;
                case "DISCONNECTED:WILL-RETRY":
                    return LightstreamerStatus.DisconnectedWillRetry;
                case "DISCONNECTED:TRYING-RECOVERY":
                    return LightstreamerStatus.DisconnectedTryingRecovery;
                case "DISCONNECTED":
                    return LightstreamerStatus.Disconnected;
                default:
                    throw new NotImplementedException("Not implemented status of LightStreamer - " + status);
            }
        }

        #endregion
		private static readonly Logger AnotarLogger = LogManager.GetLogger("SOLRIRO.FenvaRex.Services.Lightstreamer.LSClientWrapper");
	}
}
