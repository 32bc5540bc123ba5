/*
 * Event data for ExecutionContext.Attach, carrying the key and the value just stored under it.
 */
using System;

namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure
{
    public class AttachedOnExecutionContextEventArgs : EventArgs
    {
        public AttachedOnExecutionContextEventArgs(string key, object value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }

        public object Value { get; }
    }
}
