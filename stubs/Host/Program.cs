// Stand-in for the phone platform: starts the app, shows the current screen as text and reads typed commands.
// Nothing here knows any particular screen.
using System.Reflection;
using System.Windows.Input;
using DryIoc;
using FenvaRex.Domain.Adapter.Service.Services;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using SOLRIRO.Shared.Abstractions.Dev;
using SOLRIRO.Shared.Abstractions.Services;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenvaRex.Host;

public static class Program
{
    private static ConsoleDialogs Dialogs;

    private static readonly JsonSerializer Json = JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new AppContractResolver() });

    public static async Task<int> Main()
    {
        var output = Console.Out;
        var platform = new ConsolePlatform(output);
        Dialogs = new ConsoleDialogs(Console.In, output, platform);
        var inbox = new ConsoleInbox(output);
        App app = null;
        ConsolePresenter presenter = null;
        ConsoleWebView webView = null;
        SessionHeaders session = null;
        ConsoleSnackbars snackbars = null;
        IMvxNavigationService navigation = null;
        Json.Converters.Add(new MarketByIdConverter(() => app.Container.Resolve<SOLRIRO.Markets.Contracts.Repositories.IMarketsRepository>()));

        // The app starts as the phone starts it, with the platform's services (the device's: the same for each start).
        void Start()
        {
            app = new App();
            presenter = new ConsolePresenter(output);
            webView = new ConsoleWebView(output);
            presenter.Shown = webView.Attach;
            app.Container.RegisterInstance<IMvxViewPresenter>(presenter);
            var backNavigation = new ConsoleBackNavigation(presenter);
            app.Container.RegisterInstance<IBackNavigationService>(backNavigation);
            app.Container.RegisterInstance<INavigationInformationService>(backNavigation);
            app.Container.RegisterInstance<IPlatformDeviceInfo>(platform);
            app.Container.RegisterInstance<IAnalyticsTracker>(platform);
            app.Container.RegisterInstance<IThemeRepository>(platform);
            app.Container.RegisterInstance<IInAppReviewService>(platform);
            app.Container.RegisterInstance<ISecureBrowserService>(platform);
            app.Container.RegisterInstance<IDevOptionsService>(platform);
            app.Container.RegisterInstance<IDialogPresenter>(Dialogs);
            app.Container.RegisterInstance<ILocalyticsInboxService>(inbox);
            app.Container.RegisterInstance(webView);
            app.Container.Register<IChartsLifecycleManager, ConsoleCharts>(Reuse.Singleton);
            app.Initialize();
            session = new SessionHeaders();
            app.Container.Resolve<IRestClientFactory>().AddRequestModifier(session);
            snackbars = new ConsoleSnackbars(app.Container.Resolve<IMvxMessenger>(), output);
            navigation = app.Container.Resolve<IMvxNavigationService>();
        }

        Start();
        output.WriteLine("FenvaRex host. Commands: signin <user> [session], list, open <ViewModel> [json], set <Property> <value>, run <Command> [argument], page [<Page>:]<event> [payload], show [path], back, campaign <id> <title>, snackbar button|tap|expire, quit");
        string line;
        while ((line = Dialogs.ReadCommand()) != null)
        {
            var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                continue;
            try
            {
                presenter.Refresh();
                switch (parts[0])
                {
                    case "quit":
                        return 0;
                    case "list":
                        foreach (var type in ViewModelTypes())
                            output.WriteLine($"  {type.Name}{ParameterHint(type)}");
                        break;
                    case "open":
                        // A tab without a parameter is tapped on the tab bar: its screens show as they were left.
                        if (parts.Length > 2 || !TabTypes().Any(t => t.Name == parts[1] && presenter.SwitchTo(t)))
                            await Open(navigation, parts[1], parts.Length > 2 ? parts[2] : null);
                        break;
                    case "set":
                        Set(presenter.Current, parts[1], parts.Length > 2 ? parts[2] : null);
                        ScreenPrinter.Print(output, presenter.Current);
                        break;
                    case "run":
                        // A command that opens a screen and waits for its answer (a confirmation) goes on while that screen is used,
                        // once it has appeared: a screen is read only while shown, and one the command shows prints itself.
                        var shownBefore = presenter.Current;
                        var running = Run(presenter.Current, parts[1], parts.Length > 2 ? parts[2] : null);
                        while (!running.IsCompleted && (presenter.Current == shownBefore || !presenter.CurrentShown))
                            await Task.Delay(50);
                        if (!running.IsCompleted)
                            _ = running.ContinueWith(t => output.WriteLine($"error: {t.Exception!.GetBaseException().Message}"), TaskContinuationOptions.OnlyOnFaulted);
                        else
                            await running;
                        if (presenter.Current != null && presenter.Current == shownBefore)
                            ScreenPrinter.Print(output, presenter.Current);
                        break;
                    case "show":
                        if (presenter.Current == null)
                            output.WriteLine("(no screen)");
                        else
                            ScreenPrinter.Print(output, parts.Length > 1 ? Walk(presenter.Current, parts[1]) : presenter.Current);
                        break;
                    case "signin":
                        // Stands in for the sign-in service (not in the first commit): the user name and session id
                        // it would return (a new one when none is typed) start the session. A session already started ends first, as the app's end would end it:
                        // its screens close, its services (the container) are disposed and a new App starts.
                        if (session.User != null)
                        {
                            await presenter.CloseAll();
                            app.Container.Dispose();
                            Start();
                        }
                        (session.User, session.Session) = (parts[1], parts.Length > 2 ? parts[2] : Guid.NewGuid().ToString("N"));
                        var user = await app.Container.Resolve<InitialCallService>().Start(session.User, session.Session);
                        output.WriteLine($"signed in: {user.Username}, client account {user.CurrentClientAccountId}");
                        await ShowChartsOnFirstMarket(app, output);
                        await OpenTabs(output, presenter, navigation);
                        break;
                    case "campaign":
                        inbox.Receive(long.Parse(parts[1]), parts.Length > 2 ? parts[2] : "");
                        break;
                    case "snackbar":
                        await snackbars.Act(parts[1]);
                        if (presenter.Current != null)
                            ScreenPrinter.Print(output, presenter.Current);
                        break;
                    case "page":
                        // What the web page shown would send (e.g. a layout change): handed to the app.
                        webView.Send(parts[1], parts.Length > 2 ? parts[2] : "");
                        break;
                    case "back":
                        if (presenter.Current != null)
                            await navigation.Close(presenter.Current);
                        break;
                    default:
                        output.WriteLine($"unknown command '{parts[0]}'");
                        break;
                }
            }
            catch (Exception e)
            {
                output.WriteLine($"error: {e.GetBaseException().GetType().Name}: {e.GetBaseException().Message}");
            }
            if (presenter.Current != null)
                webView.Attach(presenter.Current);
        }
        return 0;
    }

    /// <summary>The sign-in service's part for the charts: the saved chart layouts are fetched; then the platform's chart
    /// views follow the first market the session creates (when the charts can be built).</summary>
    private static async Task ShowChartsOnFirstMarket(App app, TextWriter output)
    {
        try
        {
            await app.Container.Resolve<IChartSettingsService>().CacheChartSettingsAfterLogin();
            app.Container.Resolve<IChartsLifecycleManager>().StartListeningForMarketCreation();
        }
        catch (Exception e)
        {
            output.WriteLine($"charts cannot be shown: {e.GetBaseException().Message}");
        }
    }

    private static IEnumerable<Type> ViewModelTypes() =>
        typeof(App).Assembly.GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && typeof(IMvxViewModel).IsAssignableFrom(t))
            .OrderBy(t => t.Name);

    /// <summary>The platform's tab bar: the screens marked [TabBarTitle], by name.</summary>
    private static IEnumerable<Type> TabTypes() => ViewModelTypes().Where(t => t.GetCustomAttribute<TabBarTitleAttribute>() != null);

    /// <summary>Names the tabs and opens the first that can be constructed (`open` switches tabs).</summary>
    private static async Task OpenTabs(TextWriter output, ConsolePresenter presenter, IMvxNavigationService navigation)
    {
        var tabs = TabTypes().ToList();
        output.WriteLine("tabs: " + string.Join(" | ", tabs.Select(t => $"{t.Name} ({t.GetCustomAttribute<TabBarTitleAttribute>().TitleKey})")));
        foreach (var tab in tabs)
        {
            try
            {
                await navigation.Navigate(tab);
                if (presenter.Current?.GetType() == tab)
                    return;
            }
            catch (Exception e)
            {
                output.WriteLine($"tab {tab.Name} cannot be opened: {e.GetBaseException().Message}");
            }
        }
    }

    private static Type ParameterType(Type viewModelType) =>
        viewModelType.GetInterfaces()
            .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxViewModel<>))
            ?.GetGenericArguments()[0];

    private static string ParameterHint(Type viewModelType) =>
        ParameterType(viewModelType) is { } parameter ? $" <{parameter.Name}>" : "";

    private static async Task Open(IMvxNavigationService navigation, string name, string json)
    {
        var type = ViewModelTypes().FirstOrDefault(t => t.Name == name) ?? throw new ArgumentException($"no view model named {name}");
        var parameterType = ParameterType(type);
        if (parameterType == null || json == null && type.GetCustomAttribute<TabBarTitleAttribute>() != null) // a tab as its tab bar opens it
        {
            await navigation.Navigate(type);
            return;
        }
        var parameter = json == null ? null : JToken.Parse(json).ToObject(ConcreteType(parameterType), Json);
        var navigate = typeof(IMvxNavigationService).GetMethods()
            .Single(m => m.Name == nameof(IMvxNavigationService.Navigate) && m.GetGenericArguments().Length == 1
                         && m.GetParameters().FirstOrDefault()?.ParameterType == typeof(Type));
        await (Task<bool>)navigate.MakeGenericMethod(parameterType).Invoke(navigation, new[] { type, parameter, null, CancellationToken.None });
    }

    /// <summary>An interface parameter is read into the one app class that implements it.</summary>
    private static Type ConcreteType(Type type) =>
        !type.IsInterface && !type.IsAbstract
            ? type
            : AppContractResolver.ImplementationOf(type) ?? throw new ArgumentException($"no single app class implements {type.Name}");

    private static void Set(object viewModel, string name, string value)
    {
        var dot = name.LastIndexOf('.');
        var owner = dot < 0 ? viewModel : Walk(viewModel, name[..dot]);
        var property = Property(owner, name[(dot + 1)..]);
        while (property.SetMethod == null && property.DeclaringType.BaseType?.GetProperty(property.Name) is { } inherited)
            property = inherited; // a getter-only override keeps its base's setter
        property.SetValue(owner, (value == null ? null : ItemOf(viewModel, value)) ?? ReadValue(value, property.PropertyType));
    }

    private static async Task Run(object viewModel, string name, string argument)
    {
        var command = (ICommand)Walk(viewModel, name) ?? throw new ArgumentException($"{name} is null");
        var parameterType = command.GetType().GetInterfaces()
            .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxCommand<>))?.GetGenericArguments()[0];
        var parameter = argument == null ? null : ItemOf(viewModel, argument) ?? ReadValue(argument, parameterType ?? typeof(string));
        if (!command.CanExecute(parameter))
        {
            Console.Out.WriteLine($"{name} cannot run now");
            return;
        }
        var executeAsync = command.GetType().GetMethod(nameof(IMvxAsyncCommand.ExecuteAsync), new[] { parameterType ?? typeof(object) });
        var running = command switch
        {
            IMvxAsyncCommand asyncCommand => asyncCommand.ExecuteAsync(parameter),
            _ when executeAsync != null => (Task)executeAsync.Invoke(command, new[] { parameter }),
            _ => Executed()
        };
        Task Executed()
        {
            command.Execute(parameter);
            return Task.CompletedTask;
        }
        // A command that waits for the result of a screen it opened ends when that screen closes: meanwhile the host reads on.
        // It is waited for while it asks (its dialogs read the next lines) and 2 s after its last answer.
        var started = DateTime.UtcNow;
        while (!running.IsCompleted && (Dialogs.Asking || DateTime.UtcNow - (Dialogs.LastAnswered > started ? Dialogs.LastAnswered : started) < TimeSpan.FromSeconds(2)))
            await Task.Delay(50);
        if (running.IsCompleted)
            await running;
        else
            _ = running.ContinueWith(t => Console.Out.WriteLine(t.Exception is { } e ? $"error: {e.GetBaseException().Message}" : $"{name} ended"), TaskScheduler.Default);
    }

    /// <summary>An argument "Name[i]" is the i-th item of the screen's collection Name (as a tap on a row gives it);
    /// "A.B[i]" reaches into what the screen holds, "A[i].C" into what a row holds (a row's command given its order).</summary>
    private static object ItemOf(object viewModel, string argument) =>
        System.Text.RegularExpressions.Regex.IsMatch(argument, @"^[\w.]+\[\d+\](\.\w+(\[\d+\])?)*$") ? Walk(viewModel, argument) : null;

    /// <summary>The value at a path of properties ("TabsPO.SelectedCollectionItem", "Items[2].Name") from the screen.</summary>
    private static object Walk(object viewModel, string path)
    {
        var value = viewModel;
        foreach (var segment in path.Split('.'))
        {
            var match = System.Text.RegularExpressions.Regex.Match(segment, @"^(\w+)(?:\[(\d+)\])?$");
            value = Property(value, match.Groups[1].Value).GetValue(value);
            if (match.Groups[2].Success)
                value = ((System.Collections.IEnumerable)value).Cast<object>().ElementAt(int.Parse(match.Groups[2].Value));
        }
        return value;
    }

    private static PropertyInfo Property(object viewModel, string name) =>
        (viewModel ?? throw new InvalidOperationException("no screen is shown")).GetType()
        .GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name == name) // the most derived of a `new` one
        ?? throw new ArgumentException($"no property {name}");

    private static object ReadValue(string text, Type type)
    {
        if (type == typeof(string))
            return text;
        try
        {
            return JToken.Parse(text).ToObject(ConcreteType(type), Json);
        }
        catch (JsonReaderException)
        {
            return JToken.FromObject(text).ToObject(ConcreteType(type), Json);
        }
    }
}
