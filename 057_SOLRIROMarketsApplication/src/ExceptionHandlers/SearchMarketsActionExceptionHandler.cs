/*
 * Exception handlers registered for the market search action. The general handler clears the busy
 * flag on the search view model, if that model can still be reached through its context, and marks
 * handling as finished. The two cancellation handlers only mark handling as finished, so a
 * cancelled search ends without any other handling.
 */
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using SOLRIRO.Markets.Application.Actions;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.ExceptionHandlers;

[ExceptionHandlerFor(typeof(SearchMarketsAction))]
public class SearchMarketsActionExceptionHandler : ContextExceptionHandler<Exception, ISearchMarketsViewModel>
{
    public override Task Handle(IExceptionHandlingAction<Exception> exceptionHandlingAction)
    {
        // If the context target can no longer be obtained, the busy flag is skipped.
        if (Context.TryGetTarget(out var target))
        {
            target.IsBusy = false;
        }

        // Set in both branches, whether or not the view model could be reached.
        exceptionHandlingAction.HandlingShouldFinish = true;

        return Task.CompletedTask;
    }
}

[ExceptionHandlerFor(typeof(SearchMarketsAction))]
public class SearchMarketsActionOperationCanceledExceptionHandler : ExceptionHandler<OperationCanceledException>
{
    public override Task Handle(IExceptionHandlingAction<OperationCanceledException> exceptionHandlingAction)
    {
        exceptionHandlingAction.HandlingShouldFinish = true;

        return Task.CompletedTask;
    }
}

[ExceptionHandlerFor(typeof(SearchMarketsAction))]
public class SearchMarketsActionTaskCanceledExceptionHandler : ExceptionHandler<TaskCanceledException>
{
    public override Task Handle(IExceptionHandlingAction<TaskCanceledException> exceptionHandlingAction)
    {
        exceptionHandlingAction.HandlingShouldFinish = true;

        return Task.CompletedTask;
    }
}
