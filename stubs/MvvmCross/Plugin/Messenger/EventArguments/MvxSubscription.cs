// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.Plugin.Messenger.EventArguments;

/// <summary>One subscription of the hub: the delivery action, held weakly or strongly, and how it is run.</summary>
internal sealed class MvxSubscription
{
    private readonly Action<MvxMessage> _strongAction;
    private readonly WeakReference<Action<MvxMessage>> _weakAction;
    private readonly Action<Action> _runner;

    internal MvxSubscription(Action<MvxMessage> action, MvxReference reference, Action<Action> runner)
    {
        Id = Guid.NewGuid();
        if (reference == MvxReference.Strong)
            _strongAction = action;
        else
            _weakAction = new WeakReference<Action<MvxMessage>>(action);
        _runner = runner;
    }

    internal Guid Id { get; }

    /// <summary>False if a weakly held action has been collected.</summary>
    internal bool Deliver(MvxMessage message)
    {
        var action = _strongAction;
        if (action == null && !_weakAction.TryGetTarget(out action))
            return false;
        _runner(() => action(message));
        return true;
    }
}
