/*
 * Buffers real-time item updates per channel, keeping only the newest one for each, and passes
 * them on in batches whenever a shared updates processor raises its processing cycle. Updates
 * arrive through the Lightstreamer callback onItemUpdate, or through OnMockedUpdate when mocked
 * mode is on, and are written into a dictionary under a lock. On each cycle the buffer is copied
 * and cleared, each update is turned into T by the mapper, and every non-null result goes to the
 * callback. Nothing is delivered until StartUpdates is called, and StopUpdates or Dispose detach
 * the listener from the cycle again.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Timers;
    using com.lightstreamer.client;
    using NLog;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

    public abstract class ListenerBase<T> : IListenerBase<T>
        where T : class, new()
    {
        /// <summary>
        /// Latest update per channel key. A newer update for the same key overwrites the older one,
        /// so if three updates for one channel arrive within a cycle, only the third is delivered.
        /// </summary>
        private readonly ConcurrentDictionary<string, ItemUpdate> _channelUpdatesDictionary;

        /// <summary>
        /// Covers both the write path and the copy-then-clear in ProcessLastUpdates. Without it, an
        /// update stored between ToArray and Clear would be wiped without ever being delivered.
        /// </summary>
        private readonly object _updatesAccessLock = new object();
        private readonly IMapperBase<T> _mapper;
        private readonly Action<T> _updateReceivedAction;
        private readonly IUpdatesProcessor _updatesProcessor;
        /// <summary>
        /// When true, onItemUpdate discards feed updates and only OnMockedUpdate fills the buffer;
        /// when false, the reverse holds.
        /// </summary>
        private bool _isListenerMocked;

        protected ListenerBase(Action<T> updateReceivedAction, IMapperBase<T> mapper, IUpdatesProcessor updatesProcessor = null)
        {
            this._updateReceivedAction = updateReceivedAction;
            this._mapper = mapper;
            this._channelUpdatesDictionary = new System.Collections.Concurrent.ConcurrentDictionary<string, com.lightstreamer.client.ItemUpdate>();
            // A null processor falls back to the static UpdatesProcessor.Processor, so listeners
            // built without one all share that processor's cycle.
            this._updatesProcessor = updatesProcessor ?? UpdatesProcessor.Processor;
        }

        public string Schema => this._mapper.Schema;

        /// <summary>
        /// Field position that holds the channel key. With the default null, GetChannelName returns
        /// an empty string, so every update shares one key and each cycle delivers at most one
        /// update.
        /// </summary>
        protected virtual int? ChannelKeyPositionInUpdateInfo => null;

        public void Dispose()
        {
            // Only detaches from the cycle; any updates still buffered are never delivered.
            this._updatesProcessor.UpdatesProcessingCycle -= this.ProcessLastUpdates;
        }

        public void StartUpdates()
        {
            // Removing the handler first means repeated StartUpdates calls leave a single
            // subscription instead of running ProcessLastUpdates more than once per cycle.
            this._updatesProcessor.UpdatesProcessingCycle -= this.ProcessLastUpdates;
            this._updatesProcessor.UpdatesProcessingCycle += this.ProcessLastUpdates;
        }

        public void StopUpdates()
        {
            this._updatesProcessor.UpdatesProcessingCycle -= this.ProcessLastUpdates;
        }

        public void SetIsListenerMocked(bool isListenerMocked)
        {
            this._isListenerMocked = isListenerMocked;
        }

        public void OnMockedUpdate(ItemUpdate update)
        {
            // Outside mocked mode, injected updates are ignored, so they never mix with feed
            // updates.
            if (!this._isListenerMocked)
            {
                return;
            }

            var channelName = this.GetChannelName(update);
            if (channelName == null)
            {
                return;
            }

            lock (this._updatesAccessLock)
            {
                this._channelUpdatesDictionary[channelName] = update;
            }
        }

        // Implementation of SubscriptionListener interface

        public void onClearSnapshot(string itemName, int itemPos)
        {
            // The lifecycle callbacks below only write log lines: the two error callbacks log at
            // Error and the rest at Debug. None of them touches the buffer.
            var message = $"Clear snapshot: {itemName} {itemPos}";
            ListenerBase<T>.AnotarLogger.Debug("Method: 'Void onClearSnapshot(String, Int32)'. Line: ~80. " + message);
        }

        public void onCommandSecondLevelItemLostUpdates(int lostUpdates, string key)
        {
            var message = $"Command second level item lost updates: {lostUpdates} {key}";
            ListenerBase<T>.AnotarLogger.Debug("Method: 'Void onCommandSecondLevelItemLostUpdates(Int32, String)'. Line: ~85. " + message);
        }

        public void onCommandSecondLevelSubscriptionError(int code, string message, string key)
        {
            var exceptionMessage = $"Command second level subscription error: code {code} message: {message} key: {key}";
            ListenerBase<T>.AnotarLogger.Error("Method: 'Void onCommandSecondLevelSubscriptionError(Int32, String, String)'. Line: ~90. " + exceptionMessage);
        }

        public void onEndOfSnapshot(string itemName, int itemPos)
        {
            var message = $"End of snapshot: {itemName} {itemPos}";
            ListenerBase<T>.AnotarLogger.Debug("Method: 'Void onEndOfSnapshot(String, Int32)'. Line: ~95. " + message);
        }

        public void onItemLostUpdates(string itemName, int itemPos, int lostUpdates)
        {
            var message = $"Item lost updates: {itemName} {itemPos} {lostUpdates}";
            ListenerBase<T>.AnotarLogger.Debug("Method: 'Void onItemLostUpdates(String, Int32, Int32)'. Line: ~100. " + message);
        }

        public void onItemUpdate(ItemUpdate update)
        {
            // In mocked mode feed updates are dropped, so only OnMockedUpdate drives the buffer.
            if (this._isListenerMocked)
            {
                return;
            }

            var channelName = this.GetChannelName(update);
            // Null can come only from the mapper's GetEffectiveValue when a key position is set;
            // such an update is logged and dropped. The empty string returned when no key position
            // is set is still accepted as a key.
            if (channelName == null)
            {
                var exceptionMessage =
                    $"updateChannelName is null. {System.Environment.NewLine}" +
                    $"    ChannelKeyPositionInUpdateInfo: {this.ChannelKeyPositionInUpdateInfo}{System.Environment.NewLine}" +
                    $"    Snapshot: {update.Snapshot}{System.Environment.NewLine}" +
                    $"    ItemName: {update.ItemName}{System.Environment.NewLine}" +
                    $"    ItemPos: {update.ItemPos}{System.Environment.NewLine}" +
                    $"    Value: { update.FieldsByPosition[this.ChannelKeyPositionInUpdateInfo.Value]}";

                ListenerBase<T>.AnotarLogger.Error("Method: 'Void onItemUpdate(ItemUpdate)'. Line: ~114. " + exceptionMessage);
                return;
            }

            lock (this._updatesAccessLock)
            {
                this._channelUpdatesDictionary[channelName] = update;
            }
        }

        public void onListenStart()
        {
            var message = $"Listen start: {this}";
            ListenerBase<T>.AnotarLogger.Debug("Method: 'Void onListenStart()'. Line: ~131. " + message);
        }

        public void onListenEnd()
        {
            var message = $"Listen end: {this}";
            ListenerBase<T>.AnotarLogger.Debug("Method: 'Void onListenEnd()'. Line: ~136. " + message);
        }

        public void onSubscription()
        {
            var message = $"Subscription success for: {this}";
            ListenerBase<T>.AnotarLogger.Debug("Method: 'Void onSubscription()'. Line: ~141. " + message);
        }

        public void onUnsubscription()
        {
            var message = $"Unsubscription success for: {this}";
            ListenerBase<T>.AnotarLogger.Debug("Method: 'Void onUnsubscription()'. Line: ~146. " + message);
        }

        public void onSubscriptionError(int code, string message)
        {
            var exceptionMessage = $"Subscription error: code {code} message: {message}";
            ListenerBase<T>.AnotarLogger.Error("Method: 'Void onSubscriptionError(Int32, String)'. Line: ~151. " + exceptionMessage);
        }

        /// <summary>
        /// Frequency notices are ignored; nothing is logged or stored.
        /// </summary>
        public void onRealMaxFrequency(string frequency)
        {
        }

        /// <summary>
        /// Lets derived classes look up a field's position in the mapper's schema, for example to
        /// supply ChannelKeyPositionInUpdateInfo.
        /// </summary>
        protected int GetPosition(string propertyName)
        {
            return this._mapper.GetPosition(propertyName);
        }

        private string GetChannelName(ItemUpdate update)
        {
            if (!this.ChannelKeyPositionInUpdateInfo.HasValue)
            {
                return string.Empty;
            }

            // The mapper's value for the key field becomes the channel name. If that field holds
            // 400, the update is buffered under 400.
            return this._mapper.GetEffectiveValue(this.ChannelKeyPositionInUpdateInfo.Value, update);
        }

        private void ProcessLastUpdates(object sender, ElapsedEventArgs e)
        {
            KeyValuePair<string, ItemUpdate>[] clientUpdates;
            // Copy and clear happen under one lock, so each buffered update lands in exactly one
            // batch. Mapping and callbacks then run outside the lock and do not hold up incoming
            // updates.
            lock (this._updatesAccessLock)
            {
                clientUpdates = this._channelUpdatesDictionary.ToArray();
                this._channelUpdatesDictionary.Clear();
            }

            // An empty buffer ends the cycle without calling the mapper or the callback.
            if (!clientUpdates.Any())
            {
                return;
            }

            var clientUpdatesEnumerable = clientUpdates.Select(m => m.Value);
            this.ExecuteUpdateActionsForEveryChannel(clientUpdatesEnumerable);
        }

        private void ExecuteUpdateActionsForEveryChannel(IEnumerable<ItemUpdate> channelUpdates)
        {
            // Updates are mapped and delivered one at a time, and a null from the mapper skips
            // that update. An exception stops the loop; later updates in the same batch are then
            // not delivered, because the buffer was already cleared.
            try
            {
                foreach (var clientUpdate in channelUpdates)
                {
                    var update = this._mapper.Map(clientUpdate);
                    if (update != null)
                    {
                        this._updateReceivedAction.Invoke(update);
                    }
                }
            }
            catch (Exception ex)
            {
                // The doubled braces leave a literal {0} in the interpolated string for
                // string.Format to fill.
                var exceptionMessageConstant =
                    $"Exception occurred in 'Void ExecuteUpdateActionsForEveryChannel(IEnumerable<ItemUpdate>)'.  channelUpdates '{{0}}'";

                var exceptionMessage = string.Format(exceptionMessageConstant, channelUpdates);

                // The exception is logged only when Debug is enabled, then rethrown with its
                // original stack trace to whatever raised the cycle event.
                if (ListenerBase<T>.AnotarLogger.IsDebugEnabled)
                {
                    ListenerBase<T>.AnotarLogger.DebugException(exceptionMessage, ex);
                }

                throw;
            }
        }


        #region Assemblers and anotar fields

        /// <summary>
        /// Because it is a static field of a generic class, there is one logger for each closed
        /// type T.
        /// </summary>
        private static Logger AnotarLogger = LogManager.GetCurrentClassLogger();

        #endregion Assemblers and anotar fields
    }
}
