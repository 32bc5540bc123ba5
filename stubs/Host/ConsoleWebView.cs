// Part of the stand-in for the phone platform: the web view. An object the shown screen is or holds (in a public property)
// that has a Url, an EvaluateJavaScriptInteraction (scripts for the page) and JavaScriptEventHandlers (what the page sends,
// by event name) is shown as a web page: its address and each script the app runs on it are printed, and Send hands an
// event with its payload to the app as the page would. Nothing here knows a particular screen.
using System.ComponentModel;
using System.Reflection;

namespace FenvaRex.Host;

public class ConsoleWebView
{
    private readonly TextWriter _output;
    private readonly List<object> _pages = new();

    public ConsoleWebView(TextWriter output)
    {
        _output = output;
    }

    /// <summary>Binds the web pages of the screen that are not bound yet.</summary>
    public void Attach(object screen)
    {
        foreach (var page in PagesOf(screen).Where(p => !_pages.Contains(p)))
        {
            _pages.Add(page);
            var name = page.GetType().Name;
            if (page is INotifyPropertyChanged notifying)
                notifying.PropertyChanged += (_, e) =>
                {
                    if (e.PropertyName == "Url")
                        _output.WriteLine($"[web view {name}] load {Read(page, "Url")}");
                };
            if (Read(page, "Url") is string url)
                _output.WriteLine($"[web view {name}] load {url}");
            var scripts = Read(page, "EvaluateJavaScriptInteraction");
            scripts?.GetType().GetEvent("Requested")?.AddEventHandler(scripts,
                new EventHandler<string>((_, script) => _output.WriteLine($"[web view {name}] run {script}")));
        }
    }

    /// <summary>What a page sends: its event with the payload, to the most recently bound page that handles the event
    /// (or to the page named before it, as in "MarketSimpleChartViewModel:closeTrade").</summary>
    public void Send(string eventName, string payload)
    {
        string named = null;
        if (eventName.Split(':') is [var pageName, var name])
            (named, eventName) = (pageName, name);
        var page = _pages.LastOrDefault(p => Handlers(p).ContainsKey(eventName) && (named == null || p.GetType().Name == named))
                   ?? throw new ArgumentException($"no web page takes the event '{eventName}'");
        var handler = Handlers(page)[eventName];
        if (handler == null)
            _output.WriteLine($"[web view {page.GetType().Name}] {eventName}: the app does nothing with it");
        else
            handler(payload);
    }

    private static IEnumerable<object> PagesOf(object screen) =>
        new[] { screen }.Concat(ScreenPrinter.OwnProperties(screen.GetType())
                .Where(p => p.PropertyType.IsClass || p.PropertyType.IsInterface)
                .Select(p => Read(screen, p.Name)))
            .Where(o => o != null && IsPage(o))
            .Distinct();

    private static bool IsPage(object o) =>
        o.GetType().GetProperty("Url")?.PropertyType == typeof(string)
        && o.GetType().GetProperty("EvaluateJavaScriptInteraction") != null
        && o.GetType().GetProperty("JavaScriptEventHandlers")?.PropertyType == typeof(IDictionary<string, Action<string>>);

    private static IDictionary<string, Action<string>> Handlers(object page) =>
        (IDictionary<string, Action<string>>)Read(page, "JavaScriptEventHandlers") ?? new Dictionary<string, Action<string>>();

    private static object Read(object target, string property)
    {
        try
        {
            return target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name == property)?.GetValue(target); // a `new` property hides its base's
        }
        catch (TargetInvocationException)
        {
            return null;
        }
    }
}
