// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading;

namespace MvvmCross.Plugin.Messenger;

/// <summary>Disposing it unsubscribes; it also keeps a weakly held delivery action alive.</summary>
public sealed class MvxSubscriptionToken : IDisposable
{
    private Action _disposeMe;
    // Keeps the delivery action of a weak subscription alive for as long as the token lives.
    private readonly object[] _dependentObjects;

    public MvxSubscriptionToken(Action disposeMe, params object[] dependentObjects)
    {
        _disposeMe = disposeMe;
        _dependentObjects = dependentObjects;
    }

    public void Dispose() => Interlocked.Exchange(ref _disposeMe, null)?.Invoke();
}
