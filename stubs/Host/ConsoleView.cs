// Part of the stand-in for the phone platform: the view of one screen, or of a page inside it, as the phone's views drive it.
// It gives its view model the view events; while it is shown, its lists' cells subscribe the rows they show (a row that is an
// ISubscriber, or has a public Subscribe() and Unsubscribe()) and unsubscribe those that leave, and the page its lists select
// (a view model that is the selected item, as a pager or tab view shows one) is a view of its own that appears with it.
// "Shown" is what the console prints of the screen (ScreenPrinter). Nothing here knows a particular screen.
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Input;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.ViewModels;

namespace FenvaRex.Host;

public class ConsoleView
{
    private readonly IMvxViewModel _viewModel;
    private readonly Dictionary<IMvxViewModel, ConsoleView> _pages = new();
    private HashSet<object> _rows = new(ReferenceEqualityComparer.Instance);
    private bool _created;

    public ConsoleView(IMvxViewModel viewModel)
    {
        _viewModel = viewModel;
    }

    public bool Appeared { get; private set; }

    public void Create()
    {
        if (_created)
            return;
        _created = true;
        _viewModel.ViewCreated();
    }

    public void Appear()
    {
        Create();
        if (!Appeared)
        {
            Appeared = true;
            _viewModel.ViewAppearing();
            _viewModel.ViewAppeared();
        }
        Refresh();
    }

    /// <summary>Follows what the shown view holds now: rows that came are subscribed, rows that left unsubscribed; the selected
    /// page appears, a page no longer selected disappears.</summary>
    public void Refresh()
    {
        if (!Appeared)
            return;
        var rows = new HashSet<object>(ReferenceEqualityComparer.Instance);
        var pages = new HashSet<IMvxViewModel>();
        Collect(_viewModel, 0, rows, pages);
        if (_viewModel is ISubscriber)
            rows.Add(_viewModel); // a screen that follows live data is subscribed by its view while shown
        foreach (var row in _rows.Where(row => !rows.Contains(row)))
            Subscribe(row, false);
        foreach (var row in rows.Where(row => !_rows.Contains(row)))
            Subscribe(row, true);
        _rows = rows;
        foreach (var page in _pages.Where(page => !pages.Contains(page.Key)))
            page.Value.Disappear();
        foreach (var page in pages)
        {
            if (!_pages.TryGetValue(page, out var view))
                _pages[page] = view = new ConsoleView(page);
            view.Appear();
        }
    }

    public void Disappear()
    {
        if (!Appeared)
            return;
        Appeared = false;
        foreach (var page in _pages.Values)
            page.Disappear();
        foreach (var row in _rows)
            Subscribe(row, false);
        _rows.Clear();
        _viewModel.ViewDisappearing();
        _viewModel.ViewDisappeared();
    }

    public void Destroy()
    {
        Disappear();
        foreach (var page in _pages.Values)
            page.Destroy();
        if (_created)
            _viewModel.ViewDestroy();
    }

    /// <summary>The rows and the selected pages of the lists the screen prints (its own and those of the app objects it holds).</summary>
    private static void Collect(object target, int depth, HashSet<object> rows, HashSet<IMvxViewModel> pages)
    {
        foreach (var property in ScreenPrinter.OwnProperties(target.GetType()).Where(p => !typeof(ICommand).IsAssignableFrom(p.PropertyType)))
        {
            object value;
            List<object> items;
            try
            {
                value = property.GetValue(target);
                items = value is IEnumerable list and not string ? list.Cast<object>().Take(ScreenPrinter.MaxItems).ToList() : null;
            }
            catch (Exception e) when (e is TargetInvocationException or InvalidOperationException) // unreadable, or changed while read
            {
                continue;
            }
            if (items != null)
            {
                foreach (var item in items)
                {
                    if (item is IMvxViewModel page)
                    {
                        if (page is ICollectionItem { Selected: true })
                            pages.Add(page);
                    }
                    else if (item is ISubscriber || item?.GetType().GetMethod(nameof(ISubscriber.Unsubscribe), Type.EmptyTypes) != null
                             && item.GetType().GetMethod(nameof(ISubscriber.Subscribe), Type.EmptyTypes) != null)
                        rows.Add(item);
                }
            }
            else if (value is INotifyPropertyChanged and not IMvxViewModel && value.GetType().Assembly == target.GetType().Assembly && depth < ScreenPrinter.MaxDepth)
                Collect(value, depth + 1, rows, pages);
        }
    }

    private static void Subscribe(object row, bool subscribe)
    {
        if (row is ISubscriber subscriber)
        {
            if (subscribe)
                subscriber.Subscribe();
            else
                subscriber.Unsubscribe();
        }
        else
            row.GetType().GetMethod(subscribe ? nameof(ISubscriber.Subscribe) : nameof(ISubscriber.Unsubscribe), Type.EmptyTypes)!.Invoke(row, null);
    }
}
