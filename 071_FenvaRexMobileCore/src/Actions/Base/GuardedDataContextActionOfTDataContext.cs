/*
 * Parameterless guarded action that captures its data context. When the execution context attaches
 * a TDataContext under the DataContext key, OnDataContextAttached stores it in DataContext.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base
{
    public abstract class GuardedDataContextAction<TDataContext> : GuardedAction, IGuardedDataContextAction<TDataContext>
    {
        public TDataContext DataContext { get; private set; }

        protected override void OnAttachedOnExecutionContext(IExecutionContext sender, AttachedOnExecutionContextEventArgs e)
        {
            base.OnAttachedOnExecutionContext(sender, e);

            if (e.Key == ExecutionContextKeys.DataContext && e.Value is TDataContext dataContext)
            {
                OnDataContextAttached(dataContext);
            }
        }

        /// <summary>
        /// An override can react to the attach, but skipping base leaves DataContext unset.
        /// </summary>
        protected virtual void OnDataContextAttached(TDataContext dataContext) => DataContext = dataContext;
    }
}
