using System;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base;

/// <summary>A handler that needs the object it works on (a view model, ids…), set through the exception guard's SetContextFor.</summary>
public abstract class ContextExceptionHandler<TException, TContext> : ExceptionHandler<TException>, IContextExceptionHandler
    where TException : Exception
    where TContext : class
{
    protected WeakReference<TContext> Context { get; private set; } = new(null);

    public void SetContext(object context)
    {
        Context = new WeakReference<TContext>(context as TContext);
    }
}
