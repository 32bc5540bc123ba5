/*
 * Runs async actions under a guard that reports failures with an optional action source, and sets
 * the context its handlers use.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Utilities
{
    public interface IExceptionGuard
    {
        void SetContextFor<THandler>(object context);

        void SetContext(object context);

        Task Guard(object source, Func<Task> action, Func<Task> onFinally, ActionSource? failedActionSource);

        Task HandleException(object source, Exception exception, ActionSource failedActionSource);
    }
}
