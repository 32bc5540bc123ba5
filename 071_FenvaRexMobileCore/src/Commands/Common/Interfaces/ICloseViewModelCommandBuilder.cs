/*
 * Contract for builders of a command that closes a result-returning view model, typed by the view
 * model, its parameter and its result.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.Commands.Common.Interfaces
{
    public interface ICloseViewModelCommandBuilder<TViewModel, TParameter, TResult> : IAsyncGuardedDataContextCommandBuilder<TViewModel>
        where TViewModel : IResultViewModelBase<TParameter, TResult>
        where TParameter : IResultParameter<TResult>
    {
    }
}
