using DryIoc;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Markets.Contracts.Repositories;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using MapsterMapper;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using SOLRIRO.Portfolio.Contracts.Observers;
using FenvaRex.Domain.Pools.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using Xunit;
using AccountDirection = SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums.Direction;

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

    [Fact]
    public async Task A_closed_crypto_position_of_the_trade_history_shows_its_market_with_the_crypto_tag_and_its_realised_pnl()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        var account = backend.Store.FindAccount(100);
        backend.Store.Trade(account, new NewTradeOrderRequestDTO { MarketId = 408, Direction = AccountDirection.Buy, Quantity = 2, TradingAccountId = 401 });
        var close = backend.Store.Trade(account, new NewTradeOrderRequestDTO { MarketId = 408, Direction = AccountDirection.Sell, Quantity = 2, TradingAccountId = 401 });

        var history = await app.Container.Resolve<IFetchingTradeHistoryDefaultUserStrategy>().GetTradeHistory(new[] { 401 }, 10);
        var closed = app.Container.Resolve<IMapper>().Map<IList<IClosedPositionPO>>(history[401]).Single(p => p.OrderId == close.OrderId);

        Assert.Equal(new[] { "Bitcoin/USD", " ", "ZeroHash_Tag" }, closed.FormattedTextMarketName.StyledTexts.Select(t => t.Content));
        Assert.Equal((close.Actions[0].ProfitAndLoss, "GBP"), (closed.RealisedProfitAndLoss.Value, closed.RealisedProfitAndLoss.Currency.ISO));
    }

    [Fact]
    public async Task The_pnl_of_a_position_on_a_dollar_market_comes_in_the_accounts_pounds_once_the_fx_rates_are_loaded()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        await app.Container.Resolve<IFxCurrencyRatesService>().InitializeCurrencyRates();
        backend.Store.Trade(backend.Store.FindAccount(100), new NewTradeOrderRequestDTO { MarketId = 407, Direction = AccountDirection.Buy, Quantity = 10, TradingAccountId = 401 });

        var position = Assert.Single(await app.Container.Resolve<IOpenPositionsPool>().GetOpenPositions());
        var pnl = await app.Container.Resolve<IPnLObserver>().GetPnLObservable(position).FirstAsync().ToTask().WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal("GBP", pnl.Currency.ISO);
    }
}
