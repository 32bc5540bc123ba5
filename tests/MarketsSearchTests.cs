using DryIoc;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Shared.Abstractions.Storage;
using Xunit;

namespace FenvaRex.Tests;

public class MarketsSearchTests
{
    // The app's own file storage, kept in a file of this test's own.
    private sealed class TestFileStorage(string name) : FileStorage(name);

    [Fact]
    public async Task Browse_tags_load_from_the_tag_lookup_as_a_tag_tree_for_the_signed_in_client_account()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));

        var server = RestClientFactoryTests.ReplyOnce(listener, "{\"Tags\":[" +
            "{\"MarketTagId\":1,\"Name\":\"Indices\",\"Weighting\":5,\"Type\":1,\"Children\":[{\"MarketTagId\":11,\"Name\":\"Europe\",\"Weighting\":2},{\"MarketTagId\":12,\"Name\":\"Asia\"}]}," +
            "{\"MarketTagId\":2,\"Name\":\"FX\",\"Children\":[]}]}");
        var tags = await app.Container.Resolve<ITagsRepository>().GetTags();
        Assert.Equal("/tradingapi/v2/market/taglookup", (await server).Path);

        Assert.Equal(new[] { (1, "Indices", (int?)5), (2, "FX", null) }, tags.Select(t => (t.MarketTagId, t.Name, t.Weighting)));
        Assert.Equal(new[] { (11, "Europe", (int?)2), (12, "Asia", null) }, tags[0].Children.Select(t => (t.MarketTagId, t.Name, t.Weighting)));
        Assert.Empty(tags[0].Children[0].Children);
        Assert.Empty(tags[1].Children);
    }

    [Fact]
    public async Task Recent_searches_keep_the_last_five_markets_per_trading_account_newest_first()
    {
        var app = AppTests.StartApp();
        var file = $"recent-searches-{Guid.NewGuid():N}.json";
        app.Container.RegisterInstance<IStorage>(new TestFileStorage(file));
        try
        {
            var user = await UserTests.SignIn(app, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]", UserTests.OldStructureLogin(200, 501)), 100);
            var recent = app.Container.Resolve<IRecentMarketSearchesService>();
            Assert.Null(recent.GetRecentMarketSearches());

            foreach (var id in new[] { 1, 2, 3, 4, 5, 6, 3 })
                recent.AddMarketSearch(new MarketId(id));
            Assert.Equal(new[] { 3, 6, 5, 4, 2 }, recent.GetRecentMarketSearches().Select(m => m.Value));

            user.SwitchClientAccountTo(200);
            Assert.Null(recent.GetRecentMarketSearches());
            recent.AddMarketSearch(new MarketId(9));
            recent.Clear();
            Assert.Null(recent.GetRecentMarketSearches());

            user.SwitchClientAccountTo(100);
            Assert.Equal(new[] { 3, 6, 5, 4, 2 }, app.Container.Resolve<IRecentMarketSearchesService>().GetRecentMarketSearches().Select(m => m.Value));
        }
        finally
        {
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FenvaRex", file));
        }
    }

    [Fact]
    public void Recent_searches_before_sign_in_are_neither_kept_nor_read()
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance<IStorage>(new TestFileStorage($"recent-searches-{Guid.NewGuid():N}.json"));
        var recent = app.Container.Resolve<IRecentMarketSearchesService>();

        recent.AddMarketSearch(new MarketId(1));

        Assert.Null(recent.GetRecentMarketSearches());
    }
}
