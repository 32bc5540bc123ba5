using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Navigation;

namespace FenvaRex.Mobile.Core.Services.Navigation.Interfaces
{
    /// <summary>
    /// MvvmCross navigation plus navigation for a result handed back through the parameter's <see cref="IResultParameter{TResult}.OnResult"/>.
    /// </summary>
    public interface IExtendedMvxNavigationService : IMvxNavigationService
    {
        /// <returns>The result the view model closed with, or null when it went away without one.</returns>
        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, InvocationOrigin invocationOrigin = default,
            CancellationToken cancellationToken = default)
            where TViewModel : IResultViewModelBase<TParameter, TResult>
            where TParameter : IResultParameter<TResult>;

        /// <summary>Hands <paramref name="result"/> to the navigation that opened <paramref name="viewModel"/>, then closes it.</summary>
        Task<bool> Close<TParameter, TResult>(IResultViewModelBase<TParameter, TResult> viewModel, TResult result,
            CancellationToken cancellationToken = default)
            where TParameter : IResultParameter<TResult>;
    }
}
