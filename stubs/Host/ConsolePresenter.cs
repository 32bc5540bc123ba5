// Stand-in for the phone platform's view presenter (no real views): keeps the stack of shown view models, drives each one's
// view (ConsoleView) as the phone does and prints the top one as text each time the app's navigation changes it. Its tab bar
// holds the screens marked [TabBarTitle], each tab with its own stack kept while another tab is shown: a navigation to a tab's
// screen switches to that tab with the new screen as its root (that screen, closed, gives the screen back to the tab it came
// from), a tap on a tab (SwitchTo) shows its stack as it was left. A dialog (a prompt or a message) shows over the screen
// beneath it, which stays shown.
using System.Reflection;
using FenvaRex.Mobile.Core.Attributes;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

namespace FenvaRex.Host;

public class ConsolePresenter : IMvxViewPresenter
{
    private readonly Dictionary<Type, List<IMvxViewModel>> _tabs = new();
    private readonly Dictionary<IMvxViewModel, ConsoleView> _views = new();
    private readonly Dictionary<List<IMvxViewModel>, List<IMvxViewModel>> _openedFrom = new();
    private readonly HashSet<IMvxViewModel> _loading = new();
    private List<IMvxViewModel> _stack = new();
    private readonly TextWriter _output;

    public ConsolePresenter(TextWriter output)
    {
        _output = output;
    }

    public IMvxViewModel Current => _stack.Count > 0 ? _stack[^1] : null;

    /// <summary>The shown view models, the root first.</summary>
    public IReadOnlyList<IMvxViewModel> Stack => _stack;

    /// <summary>The top screen is shown: its view has appeared and it is printed (false while it loads or appears, or with no screen).</summary>
    public bool CurrentShown
    {
        get
        {
            var current = Current;
            lock (_loading)
                return current != null && !_loading.Contains(current);
        }
    }

    /// <summary>Called with each screen as it is shown, before its view events (the web view binds its pages here).</summary>
    public Action<IMvxViewModel> Shown { get; set; }

    public async Task<bool> Show(MvxViewModelRequest request)
    {
        var viewModel = (request as MvxViewModelInstanceRequest)?.ViewModelInstance;
        if (viewModel == null)
            return false;
        Shown?.Invoke(viewModel);
        // Its view is created as it is pushed; the screens it covers (or the tab it switches from) disappear, unless it is a dialog.
        var view = _views[viewModel] = new ConsoleView(viewModel);
        view.Create();
        if (!IsDialog(viewModel))
            Hide();
        if (viewModel.GetType().GetCustomAttribute<TabBarTitleAttribute>() != null)
        {
            if (_tabs.Remove(viewModel.GetType(), out var replaced))
                Destroy(replaced);
            var from = _stack;
            _stack = _tabs[viewModel.GetType()] = new();
            _openedFrom[_stack] = from;
        }
        using var showing = Showing(viewModel);
        _stack.Add(viewModel);
        // The view appears once its view model has loaded, as a phone's view does a moment after it is pushed (at most a few seconds).
        if (viewModel.InitializeTask?.Task is { } loading)
            await Task.WhenAny(loading, Task.Delay(TimeSpan.FromSeconds(5)));
        if (Current != viewModel)
            return true; // closed or covered meanwhile
        view.Appear();
        ScreenPrinter.Print(_output, viewModel);
        return true;
    }

    public Task<bool> Close(IMvxViewModel viewModel)
    {
        if (!_stack.Remove(viewModel))
            return Task.FromResult(false);
        Destroy(viewModel);
        // A tab's screen that a navigation opened and that closes itself (a picker) gives the screen back to the tab it came from.
        if (_stack.Count == 0 && _openedFrom.Remove(_stack, out var from))
            _stack = from;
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

    /// <summary>A tap on a tab: its stack shows as it was left (false when the tab holds no screen).</summary>
    public bool SwitchTo(Type tab)
    {
        if (!_tabs.TryGetValue(tab, out var stack) || stack.Count == 0)
            return false;
        if (stack != _stack)
            Hide();
        _stack = stack;
        ShowCurrent();
        return true;
    }

    /// <summary>Closes every screen of every tab.</summary>
    public Task CloseAll()
    {
        foreach (var stack in _tabs.Values.Append(_stack).Distinct().ToList())
            Destroy(stack);
        _tabs.Clear();
        _openedFrom.Clear();
        _stack = new();
        return Task.CompletedTask;
    }

    /// <summary>The shown screen's view follows what it holds now (between the host's commands).</summary>
    public void Refresh() => View(Current)?.Refresh();

    /// <summary>The screen a close uncovers appears again.</summary>
    private void ShowCurrent()
    {
        var current = Current;
        if (current == null)
        {
            _output.WriteLine("(no screen)");
            return;
        }
        using var showing = Showing(current);
        foreach (var view in ShownViews().Reverse())
            view?.Appear();
        ScreenPrinter.Print(_output, current);
    }

    /// <summary>The screen is not shown yet (CurrentShown) until its view has appeared and it is printed.</summary>
    private IDisposable Showing(IMvxViewModel viewModel)
    {
        lock (_loading)
            _loading.Add(viewModel);
        return System.Reactive.Disposables.Disposable.Create(() =>
        {
            lock (_loading)
                _loading.Remove(viewModel);
        });
    }

    /// <summary>A prompt (the app's ViewModels.Dialogs base) or a message is a dialog over the screen, as the phone shows them.</summary>
    private static bool IsDialog(IMvxViewModel viewModel)
    {
        for (var type = viewModel.GetType(); type != null; type = type.BaseType)
            if (type.Namespace?.EndsWith(".ViewModels.Dialogs") == true || type.Name.EndsWith("MessageViewModel"))
                return true;
        return false;
    }

    /// <summary>The views shown: the top screen's and, beneath each dialog, the next screen's.</summary>
    private IEnumerable<ConsoleView> ShownViews()
    {
        for (var i = _stack.Count - 1; i >= 0; i--)
        {
            yield return View(_stack[i]);
            if (!IsDialog(_stack[i]))
                yield break;
        }
    }

    private void Hide()
    {
        foreach (var view in ShownViews().ToList())
            view?.Disappear();
    }

    private ConsoleView View(IMvxViewModel viewModel) => viewModel != null && _views.TryGetValue(viewModel, out var view) ? view : null;

    private void Destroy(List<IMvxViewModel> stack)
    {
        foreach (var viewModel in Enumerable.Reverse(stack.ToList()))
            Destroy(viewModel);
        stack.Clear();
    }

    private void Destroy(IMvxViewModel viewModel)
    {
        if (_views.Remove(viewModel, out var view))
            view.Destroy();
    }
}
