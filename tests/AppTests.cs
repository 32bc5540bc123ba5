using System.Reflection;
using DryIoc;
using FenvaRex.Mobile.Core;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Xunit;

// Tests run one at a time: every app started shares MvvmCross's IoC provider and Mapster's global maps.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenvaRex.Tests;

// What every test starts from: the app, the platform's stand-ins and a wait.
public static class AppTests
{
    private class NoViews : IMvxViewPresenter
    {
        public Task<bool> Show(MvxViewModelRequest request) => Task.FromResult(true);
        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);
        public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
    }

    private static readonly string DataRoot = Directory.CreateTempSubdirectory("fenvarex-tests-").FullName;

    static AppTests() => AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(DataRoot, true);

    // Each app keeps its files (settings, secure storage, caches) in a folder of its own.
    public static App StartApp(IMvxViewPresenter presenter = null)
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(DataRoot, Guid.NewGuid().ToString("N"))).FullName);
        var app = new App();
        app.Container.RegisterInstance<IMvxViewPresenter>(presenter ?? new NoViews());
        app.Initialize();
        return app;
    }

    internal static async Task Until(Func<bool> condition)
    {
        var deadline = DateTime.UtcNow.AddSeconds(15);
        while (!condition() && DateTime.UtcNow < deadline)
            await Task.Delay(50);
        Assert.True(condition());
    }

    // Stands in for a platform service, a screen or an item the code is given: properties keep what is set, other calls are counted.
    public class Fake : DispatchProxy
    {
        public Dictionary<string, object> Values { get; } = new();
        public List<string> Calls { get; } = new();

        public static T Of<T>(params (string Name, object Value)[] values) where T : class
        {
            var proxy = Create<T, Fake>();
            foreach (var (name, value) in values) Get(proxy).Values[name] = value;
            return proxy;
        }

        public static Fake Get(object proxy) => (Fake)proxy;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name.StartsWith("set_")) { Values[method.Name[4..]] = args[0]; return null; }
            if (method.Name.StartsWith("get_") && Values.TryGetValue(method.Name[4..], out var value)) return value;
            if (!method.Name.StartsWith("get_")) Calls.Add(method.Name);
            if (method.ReturnType == typeof(Task)) return Task.CompletedTask;
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
