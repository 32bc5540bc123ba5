// Stand-in for the phone platform's view presenter (no real views): keeps the stack of shown view models and prints
// the top one as text each time the app's navigation changes it.
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

namespace FenvaRex.Host;

public class ConsolePresenter : IMvxViewPresenter
{
    private readonly List<IMvxViewModel> _stack = new();
    private readonly TextWriter _output;

    public ConsolePresenter(TextWriter output)
    {
        _output = output;
    }

    public IMvxViewModel Current => _stack.Count > 0 ? _stack[^1] : null;

    /// <summary>The shown view models, the root first.</summary>
    public IReadOnlyList<IMvxViewModel> Stack => _stack;

    /// <summary>Called with each screen as it is shown, before its view events (the web view binds its pages here).</summary>
    public Action<IMvxViewModel> Shown { get; set; }

    public async Task<bool> Show(MvxViewModelRequest request)
    {
        var viewModel = (request as MvxViewModelInstanceRequest)?.ViewModelInstance;
        if (viewModel == null)
            return false;
        _stack.Add(viewModel);
        Shown?.Invoke(viewModel);
        // The view appears once its view model has loaded, as a phone's view does a moment after it is pushed (at most a few seconds).
        if (viewModel.InitializeTask?.Task is { } loading)
            await Task.WhenAny(loading, Task.Delay(TimeSpan.FromSeconds(5)));
        viewModel.ViewCreated();
        viewModel.ViewAppearing();
        viewModel.ViewAppeared();
        // A screen that follows live data (ISubscriber) is subscribed by its view while shown.
        (viewModel as ISubscriber)?.Subscribe();
        ScreenPrinter.Print(_output, viewModel);
        return true;
    }

    public Task<bool> Close(IMvxViewModel viewModel)
    {
        if (!_stack.Remove(viewModel))
            return Task.FromResult(false);
        Destroy(viewModel);
        ShowCurrent();
        return Task.FromResult(true);
    }

    public Task<bool> ChangePresentation(MvxPresentationHint hint)
    {
        if (hint is not MvxPopToRootPresentationHint)
            return Task.FromResult(false);
        while (_stack.Count > 1)
        {
            var top = _stack[^1];
            _stack.RemoveAt(_stack.Count - 1);
            Destroy(top);
        }
        ShowCurrent();
        return Task.FromResult(true);
    }

    /// <summary>Closes every screen (a switch of tabs starts a new stack).</summary>
    public Task CloseAll()
    {
        foreach (var viewModel in Enumerable.Reverse(_stack.ToList()))
            Destroy(viewModel);
        _stack.Clear();
        return Task.CompletedTask;
    }

    private void ShowCurrent()
    {
        if (Current != null)
            ScreenPrinter.Print(_output, Current);
        else
            _output.WriteLine("(no screen)");
    }

    private static void Destroy(IMvxViewModel viewModel)
    {
        (viewModel as ISubscriber)?.Unsubscribe();
        viewModel.ViewDisappearing();
        viewModel.ViewDisappeared();
        viewModel.ViewDestroy(true);
    }
}
