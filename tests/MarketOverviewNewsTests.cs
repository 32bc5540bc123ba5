using System.Collections.Concurrent;
using System.Reactive.Linq;
using DryIoc;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.News.Application.Storage;
using SOLRIRO.News.Contracts.Factories;
using Xunit;

namespace FenvaRex.Tests;

public class MarketOverviewNewsTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    [Fact]
    public async Task Live_market_price_starts_from_the_loaded_price_then_follows_the_prices_the_backend_streams()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        var observer = app.Container.Resolve<IMarketPriceObserver>();
        var prices = new BlockingCollection<MarketPrice>();

        var subscription = observer.GetMarketPriceObservable(new MarketId(400)).Subscribe(prices.Add);
        Assert.True(prices.TryTake(out var first, Wait));
        MarketPrice moved;
        do
            Assert.True(prices.TryTake(out moved, Wait));
        while (moved.AuditId == first.AuditId);
        subscription.Dispose();
        while (prices.TryTake(out var later))
            moved = later;

        Assert.Equal((400, true), ((int)moved.MarketId, moved.RawBuyPrice > moved.RawSellPrice));
        // The observer caches each streamed price right after passing it on.
        var deadline = DateTime.UtcNow + Wait;
        MarketPrice cached;
        while ((cached = await observer.GetMarketPrice(new MarketId(400))).RawBuyPrice != moved.RawBuyPrice && DateTime.UtcNow < deadline)
            await Task.Delay(20);
        Assert.Equal((moved.RawBuyPrice, moved.RawSellPrice), (cached.RawBuyPrice, cached.RawSellPrice));
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }
}
