/*
 * Thread-safe key-value store that raises an event after each attach. A later attach to the same
 * key overwrites the earlier value.
 */
using System;
using System.Collections.Concurrent;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure
{
    public class ExecutionContext : IExecutionContext
    {
        private readonly ConcurrentDictionary<string, object> _values = new();

        public event Action<IExecutionContext, AttachedOnExecutionContextEventArgs> AttachedOnExecutionContext;

        public void Attach(string key, object value)
        {
            _values[key] = value;
            // The event is raised after the value is stored, so a handler that reads the key back
            // sees the new value.
            AttachedOnExecutionContext?.Invoke(this, new AttachedOnExecutionContextEventArgs(key, value));
        }

        public bool TryRetrieve<T>(string key, out T value)
        {
            // A value of another type gives false and default, the same as a missing key.
            if (_values.TryGetValue(key, out var stored) && stored is T typed)
            {
                value = typed;
                return true;
            }

            value = default;
            return false;
        }
    }
}
