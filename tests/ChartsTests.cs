using DryIoc;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Application.ViewModels.ChartSettings;
using SOLRIRO.Shared.Abstractions.Storage;
using Xunit;

namespace FenvaRex.Tests;

public class ChartsTests
{
    // The device's settings store, kept in memory so that a second start of the app reads what the first one wrote.
    private class MemoryStorage : IStorage
    {
        private readonly Dictionary<string, object> _values = new();
        public T GetValueOrDefault<T>(string key, T defaultValue = default) => _values.TryGetValue(key, out var v) ? (T)v : defaultValue;
        public void AddOrUpdateValue<T>(string key, T value) => _values[key] = value;
        public void Set<T>(string key, T value) => _values[key] = value;
        public void Store<T>(string key, T value) => _values[key] = value;
        public void StoreBool(string key, bool value) => _values[key] = value;
    }

    private class PickedOption<T>(T option) : POBase, ISelectableOptionPO<T> where T : Enum
    {
        public T Option { get; } = option;
        public bool IsSelected { get; set; }
        public string Title => Option.ToString();
    }

    private static App StartWith(IStorage storage)
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance(storage);
        return app;
    }

    [Fact]
    public void Chart_type_picked_on_the_default_chart_type_screen_is_kept_for_the_next_run()
    {
        var storage = new MemoryStorage();
        var screen = StartWith(storage).Container.Resolve<ChartTypeOptionsViewModel>();

        screen.SelectedCommand.Execute(new PickedOption<ChartType>(ChartType.HeikinAshi));
        screen.ViewDisappearing();

        var settings = StartWith(storage).Container.Resolve<ILocalStorageService>();
        Assert.Equal(ChartType.HeikinAshi, settings.ChartTypeSetting);
        Assert.Equal(default, settings.TimeFrameSetting);
    }

    [Fact]
    public void Time_frame_picked_on_the_default_time_frame_screen_is_kept_for_the_next_run()
    {
        var storage = new MemoryStorage();
        var screen = StartWith(storage).Container.Resolve<TimeFrameOptionsViewModel>();

        screen.SelectedCommand.Execute(new PickedOption<TimeFrame>(TimeFrame.FourHours));
        screen.ViewDisappearing();

        var settings = StartWith(storage).Container.Resolve<ILocalStorageService>();
        Assert.Equal(TimeFrame.FourHours, settings.TimeFrameSetting);
        Assert.Equal(default, settings.ChartTypeSetting);
    }
}
