using DryIoc;
using FenvaRex.Mobile.Core;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using Xunit;

// Tests run one at a time: every app started shares MvvmCross's IoC provider and Mapster's global maps.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenvaRex.Tests;

public class AppTests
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

    [Fact]
    public void AppStartsAndResolvesItsServicesThroughTheContainer()
    {
        var app = StartApp();

        Assert.IsType<MvxNavigationService>(app.Container.Resolve<IMvxNavigationService>());
        Assert.Same(app.Container.Resolve<IMvxMessenger>(), app.Container.Resolve<IMvxMessenger>());
    }
}
