/*
 * Extends the MvvmCross navigation contract with a pair of result-carrying methods. Navigate
 * awaits the result delivered through the parameter's OnResult callback. Close delivers that
 * result, and the invocation origin describes where the navigation started.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Navigation;

namespace FenvaRex.Mobile.Core.Services.Navigation.Interfaces
{
    public interface IExtendedMvxNavigationService : IMvxNavigationService
    {
        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, InvocationOrigin invocationOrigin = default,
            CancellationToken cancellationToken = default)
            where TViewModel : IResultViewModelBase<TParameter, TResult>
            where TParameter : IResultParameter<TResult>;

        Task<bool> Close<TParameter, TResult>(IResultViewModelBase<TParameter, TResult> viewModel, TResult result,
            CancellationToken cancellationToken = default)
            where TParameter : IResultParameter<TResult>;
    }
}
