using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using Xunit;

namespace FenvaRex.Tests;

public class TradeTicketV2Tests
{
    [Fact]
    public async Task Crypto_order_summary_values_a_quantity_at_the_buy_price_and_a_cash_value_as_its_quantity()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "crypto");
        var market = await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(408));
        var action = app.Container.Resolve<ICalculateCryptoOrderSummaryAction>();

        var byQuantity = await action.ExecuteGuarded(new CalculateCryptoOrderSummaryV2ActionParameter(market, Direction.Buy, 2, MarketOrderQuantityType.Quantity));
        var byValue = await action.ExecuteGuarded(new CalculateCryptoOrderSummaryV2ActionParameter(market, Direction.Buy, 1000, MarketOrderQuantityType.NotionalValue));

        Assert.Equal(2 * market.OfferPrice, byQuantity.EstimatedValue.Value);
        Assert.Equal(1000 / market.OfferPrice.Value, byValue.EstimatedQuantity);
        Assert.Equal(1000, byValue.TotalValue.Value);
    }
}
