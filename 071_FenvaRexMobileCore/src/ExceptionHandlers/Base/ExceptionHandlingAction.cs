/*
 * Carries the exception and the failed action source into Handle. HandlingShouldFinish is its only
 * mutable member; it starts false, and TryHandle reads it after Handle completes.
 */
using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base
{
    public class ExceptionHandlingAction<TException> : IExceptionHandlingAction<TException> where TException : Exception
    {
        public ExceptionHandlingAction(TException exception, ActionSource failedActionSource)
        {
            Exception = exception;
            FailedActionSource = failedActionSource;
        }

        public TException Exception { get; }

        public ActionSource FailedActionSource { get; }

        public bool HandlingShouldFinish { get; set; }
    }
}
