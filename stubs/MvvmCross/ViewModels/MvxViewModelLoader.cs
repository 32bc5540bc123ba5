// Stands in for MvvmCross (own code written from its callers).
using System;
using MvvmCross.IoC;
using MvvmCross.Navigation.EventArguments;

namespace MvvmCross.ViewModels;

/// <summary>
/// Gets the view model from the IoC provider (registered types are resolved, others constructed) and runs
/// Prepare(), Prepare(param) and Initialize (watched by InitializeTask), stopping early if the navigation is cancelled.
/// </summary>
public class MvxViewModelLoader : IMvxViewModelLoader
{
    private readonly IMvxIoCProvider _iocProvider;

    public MvxViewModelLoader(IMvxIoCProvider iocProvider)
    {
        _iocProvider = iocProvider ?? throw new ArgumentNullException(nameof(iocProvider));
    }

    /// <summary>
    /// savedState is ignored in this stub, unlike MvvmCross, which reloads the view model's state
    /// from a non-null saved bundle.
    /// </summary>
    public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null)
    {
        var viewModel = Create(request);
        RunLifecycle(viewModel, navigationArgs, null);
        return viewModel;
    }

    public IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param, IMvxBundle savedState,
        IMvxNavigateEventArgs navigationArgs = null)
    {
        var viewModel = Create(request);
        if (viewModel is not IMvxViewModel<TParameter> withParameter)
            throw new InvalidOperationException(
                $"{viewModel.GetType().FullName} does not take a parameter of type {typeof(TParameter).FullName}");
        RunLifecycle(viewModel, navigationArgs, () => withParameter.Prepare(param));
        return viewModel;
    }

    private IMvxViewModel Create(MvxViewModelRequest request)
    {
        var type = request.ViewModelType;
        var instance = _iocProvider.CanResolve(type) ? _iocProvider.Resolve(type) : _iocProvider.IoCConstruct(type);
        return instance as IMvxViewModel
               ?? throw new InvalidOperationException($"{type.FullName} did not give a view model");
    }

    private static void RunLifecycle(IMvxViewModel viewModel, IMvxNavigateEventArgs navigationArgs, Action prepareWithParameter)
    {
        if (navigationArgs?.Cancel == true)
            return;
        viewModel.Prepare();
        if (navigationArgs?.Cancel == true)
            return;
        prepareWithParameter?.Invoke();
        if (navigationArgs?.Cancel == true)
            return;
        viewModel.InitializeTask = MvxNotifyTask.Create(viewModel.Initialize);
    }
}
