// Part of the stand-in for the phone platform: device facts, the light theme (one neutral colour set: backgrounds white, texts black, all else grey), the analytics sink, the in-app review prompt, the browser and the developer options (hidden, as in a store build), printed instead of sent.
using System.Drawing;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Config;
using FenvaRex.Mobile.Core.Enums.Platforms;
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using SOLRIRO.Shared.Abstractions.Dev;
using SOLRIRO.Shared.Abstractions.Services;

namespace FenvaRex.Host;

public class ConsolePlatform : IPlatformDeviceInfo, IAnalyticsTracker, IThemeRepository, IInAppReviewService, ISecureBrowserService, IDevOptionsService
{
    private readonly TextWriter _output;

    public ConsolePlatform(TextWriter output)
    {
        _output = output;
    }

    public Platform Platform => Platform.Android;

    /// <summary>Off until the user turns them on (a dialog's answer with "p", see ConsoleDialogs).</summary>
    public bool PushNotificationsEnabled { get; set; }

    public string OsVersion => Environment.OSVersion.VersionString;

    public Theme CurrentTheme => Theme.Light;

    public Color this[string colorKey] =>
        colorKey.Contains("Background", StringComparison.OrdinalIgnoreCase) ? Color.White
        : colorKey.Contains("Text", StringComparison.OrdinalIgnoreCase) ? Color.Black
        : Color.Gray;

    public void TrackEvent(string eventName, IReadOnlyDictionary<string, string> attributes) =>
        _output.WriteLine($"[analytics] {eventName} {string.Join(", ", attributes.Select(a => $"{a.Key}={a.Value}"))}");

    public Task HandlePositiveAction()
    {
        _output.WriteLine("[in-app review] positive action");
        return Task.CompletedTask;
    }

    public bool DevOptionsVisible => false;

    public void SwitchEnvironment(EnvironmentConfig.EnvironmentType environment) => _output.WriteLine($"[dev options] switch environment to {environment}");

    public Task OpenAsync(string url)
    {
        _output.WriteLine($"[browser] {url}");
        return Task.CompletedTask;
    }
}
