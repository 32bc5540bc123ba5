using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Utilities;

/// <summary>Runs code and hands any exception to the exception handlers registered for the code's owner.</summary>
public interface IExceptionGuard
{
    /// <summary>Gives handlers of type <typeparamref name="THandler"/> (class or interface) the object they work on.</summary>
    void SetContextFor<THandler>(object context);

    /// <summary>Context for the context handlers that were given none by <see cref="SetContextFor{THandler}"/>.</summary>
    void SetContext(object context);

    /// <summary>Runs <paramref name="action"/>; an exception goes to the handlers of <paramref name="source"/>; <paramref name="onFinally"/> runs last.</summary>
    Task Guard(object source, Func<Task> action, Func<Task> onFinally, ActionSource? failedActionSource);

    Task HandleException(object source, Exception exception, ActionSource failedActionSource);
}
