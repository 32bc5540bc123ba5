/*
 * Untyped handler contract: the exception type it targets and an asynchronous TryHandle that
 * returns a flag.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base
{
    public interface IExceptionHandler
    {
        Type ExceptionType { get; }

        Task<bool> TryHandle(Exception exception, ActionSource failedActionSource);
    }
}
