/*
 * Exception handler that keeps a weak reference to a context object. The reference starts empty,
 * and SetContext stores the object only when it is a TContext, otherwise null.
 */
using System;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base
{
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
}
