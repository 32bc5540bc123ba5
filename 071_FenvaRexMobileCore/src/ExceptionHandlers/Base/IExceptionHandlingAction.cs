/*
 * Covariant view of a handling in progress: the exception, the failed action source, and a
 * settable flag saying whether handling should finish.
 */
using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base
{
    public interface IExceptionHandlingAction<out TException> where TException : Exception
    {
        TException Exception { get; }

        ActionSource FailedActionSource { get; }

        bool HandlingShouldFinish { get; set; }
    }
}
