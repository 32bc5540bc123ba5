using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using MvvmCross.Navigation;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;
using SOLRIRO.TradeTicketV2.Application.ViewModels;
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

public class RfqConfirmationTests
{
    // The phone's views: each screen shown appears (its events attach) and is remembered.
    private sealed class Views : IMvxViewPresenter
    {
        public System.Collections.Concurrent.BlockingCollection<IMvxViewModel> Shown { get; } = new();
        public Task<bool> Show(MvxViewModelRequest request)
        {
            var viewModel = ((MvxViewModelInstanceRequest)request).ViewModelInstance;
            viewModel.ViewAppearing();
            viewModel.ViewAppeared();
            Shown.Add(viewModel);
            return Task.FromResult(true);
        }
        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);
        public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
    }

    private static async Task<(RfqOrderV2ConfirmationViewModel Screen, Task<ITradeOrderV2ConfirmationResult> Result)> RequestQuote(App app, Views views, IMarket market)
    {
        var parameters = new RfqOrderV2ConfirmationViewModelParams(app.Container.Resolve<ICashEquityOrderSummaryV2POFactory>().Create(),
            TransactionTypeV2.RequestForQuote, Direction.Buy, app.Container.Resolve<IFormattedDecimalFactory>().Create(10m, 0), market);
        var result = app.Container.Resolve<FenvaRex.Mobile.Core.Services.Navigation.Interfaces.IExtendedMvxNavigationService>()
            .Navigate<RfqOrderV2ConfirmationViewModel, IRfqOrderV2ConfirmationViewModelParams, ITradeOrderV2ConfirmationResult>(parameters);
        Assert.True(views.Shown.TryTake(out var shown, TimeSpan.FromSeconds(10)));
        return ((RfqOrderV2ConfirmationViewModel)shown, result);
    }

    [Fact]
    public async Task A_quote_is_accepted_into_a_position_and_a_quote_left_to_expire_closes_the_screen_as_expired()
    {
        var views = new Views();
        var app = AppTests.StartApp(views);
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "equity");
        var market = await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(406));

        var (screen, result) = await RequestQuote(app, views, market);
        for (var i = 0; i < 100 && screen.IsWaitingForQuote; i++)
            await Task.Delay(100);
        Assert.False(screen.IsWaitingForQuote);
        Assert.InRange(screen.QuoteExpirationTime.TotalSeconds, 1, FenvaRex.Backend.Store.QuoteSeconds);
        screen.SubmitCommand.Execute(null);
        Assert.Equal(OrderV2ExecutionResult.OrderSubmitted, (await result.WaitAsync(TimeSpan.FromSeconds(10))).OrderV2ExecutionResult);
        var account = backend.Store.FindAccount(200);
        Assert.Equal(10m, backend.Store.Locked(() => account.Positions.Single(p => p.MarketId == 406).Quantity));

        var (_, expiring) = await RequestQuote(app, views, market);
        Assert.Equal(OrderV2ExecutionResult.QuoteExpired, (await expiring.WaitAsync(TimeSpan.FromSeconds(20))).OrderV2ExecutionResult);
    }
}
