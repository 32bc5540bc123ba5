using DryIoc;
using SOLRIRO.Charts.Application.Commands.Interfaces;
using SOLRIRO.Shared.Abstractions.Services;
using Xunit;

namespace FenvaRex.Tests;

public class BrowserTests
{
    private class RecordingBrowser : ISecureBrowserService
    {
        public List<string> Opened { get; } = new();

        public Task OpenAsync(string url)
        {
            Opened.Add(url);
            return Task.CompletedTask;
        }
    }

    [Fact]
    public async Task Chart_settings_command_opens_the_web_page_in_the_platform_browser()
    {
        var app = AppTests.StartApp();
        var browser = new RecordingBrowser();
        app.Container.RegisterInstance<ISecureBrowserService>(browser);

        var command = app.Container.Resolve<IOpenTradingViewWebPageCommandBuilder>().BuildCommand();
        await command.ExecuteAsync();

        Assert.Equal(new[] { "https://www.tradingview.com/?utm_source=sample-mobile" }, browser.Opened);
    }
}
