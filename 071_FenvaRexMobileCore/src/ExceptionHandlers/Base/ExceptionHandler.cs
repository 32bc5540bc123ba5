/*
 * Base class for typed exception handlers. TryHandle filters by type and by CanHandle, wraps the
 * exception with its failed action source, awaits Handle, and returns the flag that Handle may
 * set.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base
{
    public abstract class ExceptionHandler<TException> : IExceptionHandler where TException : Exception
    {
        public Type ExceptionType => typeof(TException);

        public virtual Task<bool> CanHandle(TException exception) => Task.FromResult(exception is not null);

        public abstract Task Handle(IExceptionHandlingAction<TException> exceptionHandlingAction);

        /// <summary>
        /// Returns false for null, for other exception types, or when CanHandle declines. Otherwise
        /// it returns HandlingShouldFinish, which stays false unless Handle sets it.
        /// </summary>
        public async Task<bool> TryHandle(Exception exception, ActionSource failedActionSource)
        {
            if (exception is not TException typed || !await CanHandle(typed))
            {
                return false;
            }

            var handlingAction = new ExceptionHandlingAction<TException>(typed, failedActionSource);
            await Handle(handlingAction);

            return handlingAction.HandlingShouldFinish;
        }
    }
}
