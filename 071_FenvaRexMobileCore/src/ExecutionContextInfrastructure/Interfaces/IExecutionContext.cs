using System;

namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

/// <summary>Keyed values (action source, invocation origin, busy handler type, data context…) attached to an action or command builder.</summary>
public interface IExecutionContext
{
    event Action<IExecutionContext, AttachedOnExecutionContextEventArgs> AttachedOnExecutionContext;

    void Attach(string key, object value);

    bool TryRetrieve<T>(string key, out T value);
}
