/*
 * Declares subscribing a callback to one entity's changes by id, returning an IDisposable handle.
 */
using System;

namespace FenvaRex.Domain.Interfaces.Observers
{
    public interface IChangesObserver<TChange>
    {
        IDisposable SubscribeFor(int entityId, Action<TChange> onChange);
    }
}
