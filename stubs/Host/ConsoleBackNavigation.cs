// Stand-in for the phone platform's back navigation: closes pages of the console presenter's stack and tells the page on top.
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Presenters.Hints;

namespace FenvaRex.Host;

public class ConsoleBackNavigation : IBackNavigationService, INavigationInformationService
{
    private readonly ConsolePresenter _presenter;

    public ConsoleBackNavigation(ConsolePresenter presenter)
    {
        _presenter = presenter;
    }

    public void Close(Type viewModelType)
    {
        var viewModel = _presenter.Stack.LastOrDefault(viewModelType.IsInstanceOfType);
        if (viewModel != null)
            _presenter.Close(viewModel);
    }

    public void CloseAll() => _presenter.ChangePresentation(new MvxPopToRootPresentationHint());

    public Task<Type> GetCurrentPageViewModelType() => Task.FromResult(_presenter.Current?.GetType());
}
