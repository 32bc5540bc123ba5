using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using Xunit;

namespace FenvaRex.Tests;

public class QuickTradeTests
{
    // Runs once the trade action resolves: IShowTradeOrderConfirmationMessageAction and
    // ICheckAndCancelDisabledAssociatedStopLimitsAction have no implementation yet (trade ticket V1 work, branch tradev1b).
    [Fact(Skip = "TradeAction needs the trade ticket V1 confirmation and stop-limit actions (branch tradev1b)")]
    public async Task Quick_trade_from_a_watchlist_row_places_the_trade_on_the_backend_and_keeps_its_filled_price()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        var user = await BackendStartTests.SignIn(app, "cfd");
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var market = await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(400), timeout.Token);
        var price = await app.Container.Resolve<IMarketPriceObserver>().GetMarketPrice(market.Id);

        var parameter = new IPlaceQuickTradeAction.PlaceQuickTradeParameter(market, price, Direction.Buy, 3m, 0m, null);
        await app.Container.Resolve<IPlaceQuickTradeAction>().AttachActionSource(ActionSource.Automatic).ExecuteGuarded(parameter, timeout.Token);

        Assert.True(parameter.IsSuccess, parameter.Error?.Message);
        var position = Assert.Single(backend.Store.OpenPositions(backend.Store.FindAccount(user.CurrentClientAccountId)), p => p.MarketId == 400);
        Assert.Equal(3m, position.Quantity);
        Assert.Equal(position.Price, parameter.Price);
    }
}
