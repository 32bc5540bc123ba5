/*
 * When the view is finishing, passes default to the parameter's OnResult callback without awaiting
 * it, so the callback still hears back when the screen is torn down. Normal teardown follows.
 */
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Services.Navigation;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public abstract class ResultViewModelBase<TParameter, TResult> : ViewModelBase<TParameter>, IResultViewModelBase<TParameter, TResult>
        where TParameter : IResultParameter<TResult>
    {
        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing && ((IResultViewModelBase<TParameter, TResult>)this).NavigationParameter?.OnResult is { } onResult)
            {
                onResult(default).FireAndForget();
            }

            base.ViewDestroy(viewFinishing);
        }
    }
}
