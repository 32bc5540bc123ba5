/*
 * A messenger message that carries a failed action's exception, a message text and the source of
 * the action that failed. All three values are fixed at construction.
 */
using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Commands
{
    public class ExceptionMessage : MvxMessage
    {
        /// <summary>
        /// The sender is passed to the MvvmCross base message, which keeps it for subscribers.
        /// </summary>
        public ExceptionMessage(object sender, Exception exception, string message, ActionSource failedActionSource) : base(sender)
        {
            Exception = exception;
            Message = message;
            FailedActionSource = failedActionSource;
        }

        public Exception Exception { get; }

        public string Message { get; }

        public ActionSource FailedActionSource { get; }
    }
}
