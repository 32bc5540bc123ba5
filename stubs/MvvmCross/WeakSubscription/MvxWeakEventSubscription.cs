// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Reflection;
using System.Threading;

namespace MvvmCross.WeakSubscription;

/// <summary>
/// Listens to an event of the source for a handler whose target it holds weakly: once the target is collected the
/// subscription detaches itself. Dispose detaches it.
/// </summary>
public abstract class MvxWeakEventSubscription<TSource, TEventArgs> : IDisposable where TSource : class
{
    private readonly WeakReference<TSource> _sourceReference;
    private readonly EventInfo _sourceEvent;
    private readonly WeakReference _targetReference;
    private readonly MethodInfo _handlerMethod;
    private readonly Delegate _ourHandler;
    private int _subscribed;

    protected MvxWeakEventSubscription(TSource source, string eventName, Delegate targetEventHandler)
    {
        if (source == null)
            throw new ArgumentNullException(nameof(source));
        if (targetEventHandler == null)
            throw new ArgumentNullException(nameof(targetEventHandler));
        _sourceEvent = typeof(TSource).GetEvent(eventName) ?? source.GetType().GetEvent(eventName)
            ?? throw new ArgumentException($"{typeof(TSource).Name} has no event {eventName}", nameof(eventName));
        _sourceReference = new WeakReference<TSource>(source);
        // A static handler has no target, so this stub keeps it and calls it with a null target,
        // unlike MvvmCross, which throws for static handlers.
        _targetReference = targetEventHandler.Target == null ? null : new WeakReference(targetEventHandler.Target);
        _handlerMethod = targetEventHandler.Method;
        _ourHandler = Delegate.CreateDelegate(_sourceEvent.EventHandlerType, this,
            typeof(MvxWeakEventSubscription<TSource, TEventArgs>).GetMethod(nameof(OnSourceEvent),
                BindingFlags.Instance | BindingFlags.NonPublic));
        _sourceEvent.AddEventHandler(source, _ourHandler);
        _subscribed = 1;
    }

    private void OnSourceEvent(object sender, TEventArgs e)
    {
        object target = null;
        if (_targetReference != null && (target = _targetReference.Target) == null)
        {
            Dispose();
            return;
        }
        _handlerMethod.Invoke(target, new[] { sender, e });
    }

    public void Dispose()
    {
        if (Interlocked.Exchange(ref _subscribed, 0) == 0)
            return;
        if (_sourceReference.TryGetTarget(out var source))
            _sourceEvent.RemoveEventHandler(source, _ourHandler);
    }
}
