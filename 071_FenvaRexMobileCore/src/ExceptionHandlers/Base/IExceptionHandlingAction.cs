using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base;

/// <summary>One exception being handled: handlers set <see cref="HandlingShouldFinish"/> to stop the handlers after them.</summary>
public interface IExceptionHandlingAction<out TException> where TException : Exception
{
    TException Exception { get; }

    ActionSource FailedActionSource { get; }

    bool HandlingShouldFinish { get; set; }
}
