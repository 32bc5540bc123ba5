/*
 * Command builder that keeps a typed data context. When a value attached under the DataContext key
 * has type TDataContext, it is stored and also handed to the exception handlers on each run.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Base
{
    public abstract class AsyncGuardedDataContextCommandBuilder<TDataContext> : AsyncGuardedCommandBuilder,
        IAsyncGuardedDataContextCommandBuilder<TDataContext>
    {
        protected TDataContext DataContext { get; private set; }

        protected override object ExceptionHandlersContext => DataContext;

        protected override void OnAttachedOnExecutionContext(IExecutionContext sender, AttachedOnExecutionContextEventArgs e)
        {
            base.OnAttachedOnExecutionContext(sender, e);

            // Attached values of any other type are ignored, leaving the previous data context in
            // place.
            if (e.Key == ExecutionContextKeys.DataContext && e.Value is TDataContext dataContext)
            {
                OnDataContextAttached(dataContext);
            }
        }

        protected virtual void OnDataContextAttached(TDataContext dataContext) => DataContext = dataContext;
    }
}
