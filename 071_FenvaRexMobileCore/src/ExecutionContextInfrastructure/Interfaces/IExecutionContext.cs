/*
 * Contract for a per-holder key/value store: Attach stores a value under a string key, TryRetrieve
 * reads it back typed, and an event reports attachments.
 */
using System;

namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces
{
    public interface IExecutionContext
    {
        event Action<IExecutionContext, AttachedOnExecutionContextEventArgs> AttachedOnExecutionContext;

        void Attach(string key, object value);

        bool TryRetrieve<T>(string key, out T value);
    }
}
