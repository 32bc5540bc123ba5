/*
 * Manages table subscriptions on top of an ILSClientWrapper and decides when the connection is
 * opened, suspended, reopened or closed. Each table (subscription Id) gets one
 * LightstreamerSubscription; every subscription of it is stored with its UpdatesListener attached
 * and started; removal reverses those steps, the table's last one unsubscribing it. Two flags
 * steer the connection: _isSuspended blocks automatic opening until Initialize or
 * RestoreConnection, and _disableLightstreamer blocks reconnects. Every open builds its
 * ConnectionInfo from the current settings.
 */
using com.lightstreamer.client;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Client;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Subscriptions.Enums;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer
{
    public class StreamingClient : IStreamingClient, IStreamingClientSettings
    {
        private readonly ILSClientWrapper _lsClientWrapper;
        private readonly IList<ILsTableSubscriptionData> _subscriptions = new List<ILsTableSubscriptionData>();
        private readonly ClientListener _connectionListener;
        private readonly object _padlock = new object();
        private IStreamingSettings _streamingSettings;
        /// <summary>
        /// Starts true, so subscriptions added before Initialize or RestoreConnection are recorded
        /// but open no connection.
        /// </summary>
        private bool _isSuspended = true;
        /// <summary>
        /// Set only by DisableLightstreamer and never cleared here. It stops ReplaceSettings from
        /// reconnecting and is passed on as ConnectionInfo.Disable.
        /// </summary>
        private bool _disableLightstreamer;

        public StreamingClient(ILSClientWrapper lsClientWrapper, IStreamingSettings streamingSettings, ClientListener connectionListener = null)
        {
            _lsClientWrapper = lsClientWrapper;
            _streamingSettings = streamingSettings;
            _connectionListener = connectionListener;
        }

        public event EventHandler SubscriptionsCleaned;
        public string ServerAddresses => _streamingSettings.ServerUrl;

        /// <summary>
        /// Rebuilt on every read from the current settings, with SessionId sent as the password.
        /// The timeouts are fixed: 30 s gives 30000 ms and 13 s gives 13000 ms.
        /// </summary>
        private ConnectionInfo ConnectionInfo => new ConnectionInfo
        {
            PushServerUrl = _streamingSettings.ServerUrl,
            Adapter = _streamingSettings.Adapter,
            Username = _streamingSettings.Username,
            Password = _streamingSettings.SessionId,
            ContentLength = 0,
            ConnectTimeoutMillis = (int)TimeSpan.FromSeconds(30).TotalMilliseconds,
            ReconnectionTimeoutMillis = (int)TimeSpan.FromSeconds(13).TotalMilliseconds,
            RecoveryTimeoutMillis = (int)TimeSpan.FromSeconds(13).TotalMilliseconds,
            KeepaliveMillis = (int)TimeSpan.FromSeconds(30).TotalMilliseconds,
            ProbeWarningMillis = (int)TimeSpan.FromSeconds(20).TotalMilliseconds,
            ProbeTimeoutMillis = (int)TimeSpan.FromSeconds(10).TotalMilliseconds,
            StreamingTimeoutMillis = (int)TimeSpan.FromSeconds(30).TotalMilliseconds,
            Disable = _disableLightstreamer
        };

        public ILsTableSubscriptionData AddSubscription(ILsTableSubscriptionData subscription)
        {
            if (subscription == null)
            {
                return null;
            }

            ILsTableSubscriptionData existingSubscription;
            // A table already subscribed (another screen's) takes this subscription's listener too, so each of
            // them gets the table's updates.
            if (TryGetExistingSubscription(subscription.Id, out existingSubscription))
            {
                _subscriptions.Add(subscription);
                FindLightstreamerSubscription(subscription.Id)?.addListener(subscription.UpdatesListener);
                subscription.UpdatesListener.StartUpdates();
                return subscription;
            }

            // Opens the connection first only if it is disconnected and not suspended. Either way
            // the subscription is then recorded and passed to the wrapper.
            StartIfRequired();
            AddNewSubscription(subscription);

            return subscription;
        }

        public void RemoveSubscription(ILsTableSubscriptionData lsTableSubscriptionData)
        {
            lock (_padlock)
            {
                _subscriptions.Remove(lsTableSubscriptionData);
                // The table stays subscribed while another subscription of it remains; only this listener leaves.
                if (TryGetExistingSubscription(lsTableSubscriptionData.Id, out _))
                {
                    lsTableSubscriptionData.UpdatesListener.StopUpdates();
                    FindLightstreamerSubscription(lsTableSubscriptionData.Id)?.removeListener(lsTableSubscriptionData.UpdatesListener);
                    return;
                }

                StopSubscription(lsTableSubscriptionData);
            }
        }

        public void RemoveAllSubscriptions()
        {
            try
            {
                // If a stop throws, the loop ends, Clear is skipped and the remaining entries stay
                // in the list.
                foreach (var lsTableSubscriptionData in _subscriptions)
                {
                    StopSubscription(lsTableSubscriptionData);
                }

                _subscriptions.Clear();
            }
            catch (Exception e)
            {
                AnotarLogger.DebugException("Method: 'Void RemoveAllSubscriptions()'. Line: ~121. " + e, e);
            }

            // Raised with a null sender every time, including after a logged failure.
            SubscriptionsCleaned?.Invoke(null, EventArgs.Empty);
        }

        public void Initialize()
        {
            _isSuspended = false;
            // Opens only if the wrapper reports Disconnected; a connection already in progress is
            // left alone.
            StartIfRequired();
        }

        public void SuspendConnection()
        {
            _isSuspended = true;
            // Stored subscriptions stay in the list, and AddSubscription will not reopen while
            // suspended.
            _lsClientWrapper.CloseConnection();
        }

        public void RestoreConnection()
        {
            _isSuspended = false;
            _lsClientWrapper.OpenConnection(this.ConnectionInfo, _connectionListener);
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        public void ReplaceSettings(IStreamingSettings streamingSettings)
        {
            _streamingSettings = streamingSettings;

            var isUserMissed = string.IsNullOrEmpty(_streamingSettings.Username);
            var isPasswordMissed = string.IsNullOrEmpty(_streamingSettings.SessionId);
            // Reconnects only when a username and session id are present and streaming is not
            // disabled. For example, an empty SessionId stores the settings but leaves the live
            // connection on the old credentials.
            if (isUserMissed || isPasswordMissed || _disableLightstreamer) return;

            _lsClientWrapper.CloseConnection();
            _lsClientWrapper.OpenConnection(this.ConnectionInfo, _connectionListener);
        }

        public void DisableLightstreamer()
        {
            _disableLightstreamer = true;
            // The flag is set before suspending, so later ConnectionInfo values carry Disable =
            // true.
            SuspendConnection();
        }

        protected virtual void Dispose(bool disposing)
        {
            try
            {
                // Stops and clears the subscriptions first, which also raises
                // SubscriptionsCleaned, before closing and disposing the wrapper.
                RemoveAllSubscriptions();
                _lsClientWrapper.CloseConnection();
                _lsClientWrapper.Dispose();
            }
            catch (Exception e)
            {
                AnotarLogger.ErrorException("Method: 'Void Dispose(Boolean)'. Line: ~183. " + "StreamingClient exception while Dispose.", e);
            }
        }

        #region Helpers

        private void StopSubscription(ILsTableSubscriptionData lsTableSubscriptionData)
        {
            // Matches the Id among LightstreamerSubscription instances. If none matches, the
            // updates listener keeps running and nothing is unsubscribed.
            var subscription = FindLightstreamerSubscription(lsTableSubscriptionData.Id);

            if (subscription == null)
                return;

            lsTableSubscriptionData.UpdatesListener.StopUpdates();
            _lsClientWrapper.Unsubscribe(subscription);
            subscription.removeListener(lsTableSubscriptionData.UpdatesListener);
        }

        private LightstreamerSubscription FindLightstreamerSubscription(string id) =>
            _lsClientWrapper.Subscriptions.OfType<LightstreamerSubscription>().FirstOrDefault(s => s.Id == id);

        private bool TryGetExistingSubscription(string id, out ILsTableSubscriptionData existingSubscription)
        {
            existingSubscription = _subscriptions.FirstOrDefault(s => id == s.Id);
            return existingSubscription != null;
        }

        private void AddNewSubscription(ILsTableSubscriptionData subscription)
        {
            var lightstreamerSubscription = new LightstreamerSubscription(
                subscription.Mode,
                subscription.DataAdapter,
                subscription.Schema,
                subscription.IsSnapshotRequired,
                subscription.GroupName,
                subscription.ItemType);

            // Recorded before Subscribe. Because the wrapper swallows subscribe errors, the entry
            // stays listed even if the subscribe fails.
            _subscriptions.Add(subscription);
            lightstreamerSubscription.addListener(subscription.UpdatesListener);

            subscription.UpdatesListener.StartUpdates();
            _lsClientWrapper.Subscribe(lightstreamerSubscription);
        }

        private void StartIfRequired()
        {
            try
            {
                // A null wrapper gives a null status, which differs from Disconnected, so the
                // method returns. States such as Connecting or DisconnectedWillRetry also return.
                if (_lsClientWrapper?.Status != LightstreamerStatus.Disconnected || _isSuspended)
                    return;

                _lsClientWrapper.OpenConnection(this.ConnectionInfo, _connectionListener);
            }
            catch (Exception e)
            {
                // Errors, including NotImplementedException for an unmapped status, are logged
                // only at debug level.
                AnotarLogger.DebugException("Method: 'Void StartIfRequired()'. Line: ~240. " + "Exception in StartIfRequired " + e.Message, e);
            }
        }

        #endregion
		private static readonly Logger AnotarLogger = LogManager.GetLogger("SOLRIRO.FenvaRex.Services.Lightstreamer.StreamingClient");
	}
}
