// Stands in for the Lightstreamer .NET client (not the real library; own code written from its callers).
using System;
using System.Collections.Generic;

namespace com.lightstreamer.client
{
    /// <summary>
    /// Items (or one item group) of a data adapter with a field schema. Given to <see cref="LightstreamerClient.subscribe"/>,
    /// it is sent to the server on every (re)connection; each update the server sends for one of its items goes to its listeners.
    /// In MERGE mode fields an update leaves out keep their last value; in the other modes they are null.
    /// </summary>
    public class Subscription
    {
        private readonly List<SubscriptionListener> _listeners = new List<SubscriptionListener>();
        private readonly Dictionary<string, string[]> _lastValues = new Dictionary<string, string[]>();
        private readonly string[] _fields;

        public Subscription(string subscriptionMode, string item, string[] fields)
        {
            Mode = subscriptionMode;
            Items = item == null ? null : new[] { item };
            _fields = fields;
        }

        public string Mode { get; }
        public string[] Items { get; set; }
        public string ItemGroup { get; set; }
        public virtual string DataAdapter { get; set; }

        /// <summary>"yes" asks the server for the current values of the items first; "no" (or null) only for later changes.</summary>
        public string RequestedSnapshot { get; set; }

        internal int Id { get; set; }

        internal string ItemsText => ItemGroup ?? string.Join(" ", Items ?? Array.Empty<string>());

        internal string FieldsText => string.Join(" ", _fields);

        public void addListener(SubscriptionListener listener)
        {
            lock (_listeners)
                _listeners.Add(listener);
            listener.onListenStart();
        }

        public void removeListener(SubscriptionListener listener)
        {
            bool removed;
            lock (_listeners)
                removed = _listeners.Remove(listener);
            if (removed)
                listener.onListenEnd();
        }

        /// <summary>1-based position of <paramref name="item"/> among the items, 1 for the item group, 0 if not subscribed here.</summary>
        internal int PositionOf(string item) => ItemGroup != null ? (ItemGroup == item ? 1 : 0) : Array.IndexOf(Items ?? Array.Empty<string>(), item) + 1;

        internal void Notify(Action<SubscriptionListener> notification)
        {
            SubscriptionListener[] listeners;
            lock (_listeners)
                listeners = _listeners.ToArray();
            foreach (var listener in listeners)
                notification(listener);
        }

        internal void Deliver(string item, int position, bool snapshot, IEnumerable<KeyValuePair<string, string>> changes)
        {
            string[] values;
            lock (_lastValues)
            {
                values = Mode == "MERGE" && _lastValues.TryGetValue(item, out var last) ? (string[])last.Clone() : new string[_fields.Length];
                foreach (var change in changes)
                {
                    var index = Array.IndexOf(_fields, change.Key);
                    if (index >= 0)
                        values[index] = change.Value;
                }
                _lastValues[item] = values;
            }
            var update = new ItemUpdate(item, position, snapshot, _fields, values);
            Notify(l => l.onItemUpdate(update));
        }

        internal void ClearValues()
        {
            lock (_lastValues)
                _lastValues.Clear();
        }
    }
}
