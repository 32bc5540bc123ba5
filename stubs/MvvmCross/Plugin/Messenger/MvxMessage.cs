// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.Plugin.Messenger;

public abstract class MvxMessage
{
    protected MvxMessage(object sender)
    {
        Sender = sender ?? throw new ArgumentNullException(nameof(sender));
    }

    public object Sender { get; }
}
