/*
 * Exception handler tied by its attribute to IFetchHeadlinesAction and IOpenArticleCommandBuilder.
 * It claims exceptions whose runtime type is exactly Java.Net.SocketException, and handling
 * consists only of setting HandlingShouldFinish.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using SOLRIRO.News.Application.Actions.Interfaces;
using SOLRIRO.News.Application.Commands.Interfaces;

namespace SOLRIRO.News.Application.ExceptionHandlers;

[ExceptionHandlerFor(typeof(IFetchHeadlinesAction), typeof(IOpenArticleCommandBuilder))]
public class IgnoreJavaSocketExceptionHandler :
    ExceptionHandler<Exception>
{
    private const string JavaNetSocketExceptionTypeFullName = "Java.Net.SocketException";

    public override Task Handle(IExceptionHandlingAction<Exception> exceptionHandlingAction)
    {
        exceptionHandlingAction.HandlingShouldFinish = true;

        return Task.CompletedTask;
    }

    public override async Task<bool> CanHandle(Exception exception)
    {
        await Task.CompletedTask;

        // Matching the full name as a string needs no reference to the Java binding type;
        // subclasses have other full names and do not match.
        return exception.GetType().FullName == JavaNetSocketExceptionTypeFullName;
    }
}
