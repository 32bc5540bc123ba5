/*
 * Messenger message that marks a long-running operation as started or finished for a given busy
 * handler type. The private constructor allows creation only through Started and Finished.
 * Finished messages never carry display text, so only Started can supply a message.
 */
using System;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Base
{
    public class RunningAsyncOperationMessage : MvxMessage
    {
        private RunningAsyncOperationMessage(object sender, bool isRunning, Type busyHandlerType, string message) : base(sender)
        {
            IsRunning = isRunning;
            BusyHandlerType = busyHandlerType;
            Message = message;
        }

        public bool IsRunning { get; }

        public Type BusyHandlerType { get; }

        public string Message { get; }

        public static RunningAsyncOperationMessage Started(object sender, Type busyHandlerType, string message = null) =>
            new(sender, true, busyHandlerType, message);

        public static RunningAsyncOperationMessage Finished(object sender, Type busyHandlerType) =>
            new(sender, false, busyHandlerType, null);
    }
}
