using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Commands;

/// <summary>An exception a handler has dealt with, the text to show for it and the source of the action that failed.</summary>
public class ExceptionMessage : MvxMessage
{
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
