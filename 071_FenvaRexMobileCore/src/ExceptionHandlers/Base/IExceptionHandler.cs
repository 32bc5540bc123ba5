using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base;

public interface IExceptionHandler
{
    Type ExceptionType { get; }

    /// <summary>Handles the exception if this handler can; returns true when no further handler should run.</summary>
    Task<bool> TryHandle(Exception exception, ActionSource failedActionSource);
}
