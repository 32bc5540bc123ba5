using DryIoc;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Markets.Contracts.Repositories;
using Xunit;

namespace FenvaRex.Tests;

public class MarketsModuleTests
{
    [Fact]
    public async Task The_price_observer_prices_a_popular_market_from_the_cache_the_market_list_filled()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");

        var popular = (await app.Container.Resolve<IMarketsRepository>().GetPopularMarkets(5)).GetMarkets().First();
        var price = await app.Container.Resolve<IMarketPriceObserver>().GetMarketPrice(popular.Id);

        Assert.Equal(popular.Id, price.MarketId);
        Assert.Equal(backend.Store.FindMarket((int)popular.Id.Value).Seed.Spread, price.RawBuyPrice - price.RawSellPrice);
    }
}
