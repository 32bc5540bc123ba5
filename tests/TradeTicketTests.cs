using System.Collections.Concurrent;
using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.Actions.ActionsParameters;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FluentValidation;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using FenvaRex.Domain.Values;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Shared.Abstractions.Services;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.ViewModels;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using MvvmCross.Commands;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using MvvmCross.Navigation;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Plugin.Messenger;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Domain.Converters.Interfaces;
using FenvaRex.Domain.Extensions;
using SOLRIRO.TradeTicketV1.Application.Calculators;
using SOLRIRO.TradeTicketV1.Application.Converters;
using Xunit;

namespace FenvaRex.Tests;

public class TradeTicketTests
{
    // A trade at market from the ticket: the simulation gives the margin it needs, the confirmation message is submitted, the
    // trade is placed on the backend and its confirmation is shown (with the notification confirmation trigger's dialog).
    [Fact]
    public async Task Trade_at_market_is_simulated_placed_and_confirmed()
    {
        var phone = new Phone();
        var (app, backend) = await phone.SignedIn();
        await using var _ = backend;
        await app.Container.Resolve<INavigateToTradeTicketAction>().ExecuteGuarded(new NavigateToTradeTicketParams(new MarketId(403), Direction.Buy, 2m));
        var ticket = await phone.Opened<TradeTicketViewModel>(t => t.AreViewModelsInitialized);
        var trade = ticket.TradeViewModel;
        Assert.Equal(2m, trade.Quantity);
        var mid = backend.Store.FindMarket(403).Mid;
        ticket.IsAdvancedTicket = true; // the more menu's switch: the trade's stop and limit go with it only in the advanced view
        for (var i = 0; i < 50 && !trade.IsAdvancedTicket; i++) await Task.Delay(100);
        (trade.TakeProfitOption.Selected, trade.TakeProfitOption.PriceValue) = (true, Math.Round(mid * 1.1m, 1));
        (trade.StopLossOption.Selected, trade.StopLossOption.PriceValue) = (true, Math.Round(mid * 0.9m, 1));
        Assert.Equal(2, ticket.GetChartOrders().Count); // the chart draws them as orders

        // A quantity typed in is simulated again: ten times the quantity, about ten times the margin.
        static decimal Margin(string text) => decimal.TryParse(new string(text.Where(c => char.IsDigit(c) || c == '.').ToArray()),
            System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : 0; // empty while simulating
        // Simulations run side by side, so a late reply to an earlier one (an option set above) may overwrite the margin: asked again
        // (a quantity typed again is another one, 20 and 21 in turn: the same one typed again changes nothing).
        async Task MarginAbove(decimal floor, Func<Task> simulate)
        {
            for (var i = 0; i < 30 && Margin(trade.MarginRequiredFormatted) <= floor; i++)
            {
                await simulate();
                await Task.Delay(500);
            }
            Assert.True(Margin(trade.MarginRequiredFormatted) > floor);
        }
        await MarginAbove(0, trade.TryTriggerSimulation);
        var margin = Margin(trade.MarginRequiredFormatted);
        await MarginAbove(5 * margin, () => { ((TradeViewModel)trade).Quantity = trade.Quantity == 20m ? 21m : 20m; return Task.CompletedTask; });
        ((TradeViewModel)trade).Quantity = 2m;

        await Submit(phone, ticket);
        var confirmation = await phone.Opened<TradeConfirmationViewModel>();
        Assert.Contains(phone.Dialogs, d => d.Message == "EnableNotificationToReceiveOrderInfo"); // the notification confirmation trigger
        var position = Assert.Single(backend.Store.AccountOf(backend.Store.FindUser("cfd")).Positions);
        Assert.Equal((403, 2m), (position.MarketId, position.Quantity));
        Assert.Equal(position.OrderId, confirmation.OrderId);
        Assert.Equal(new[] { ("Limit", Math.Round(mid * 1.1m, 1)), ("Stop", Math.Round(mid * 0.9m, 1)) },
            backend.Store.AccountOf(backend.Store.FindUser("cfd")).Orders.Where(o => o.ParentOrderId == position.OrderId)
                .Select(o => (o.Type.ToString(), o.TriggerPrice)).OrderBy(o => o.Item1));
    }

    // A stop/limit order from the ticket's order segment: refused with a quantity of zero, placed with a quantity and a level
    // (confirmed), then edited to another level from the ticket opened on it.
    [Fact]
    public async Task Stop_limit_order_is_refused_without_quantity_placed_and_edited()
    {
        var phone = new Phone();
        var (app, backend) = await phone.SignedIn();
        await using var _ = backend;
        var account = backend.Store.AccountOf(backend.Store.FindUser("cfd"));
        var level = Math.Round(backend.Store.FindMarket(403).Mid * 0.9m, 1);
        await app.Container.Resolve<INavigateToTradeTicketAction>().ExecuteGuarded(new NavigateToTradeTicketParams(new MarketId(403), Direction.Buy, 2m));
        var ticket = await phone.Opened<TradeTicketViewModel>(t => t.AreViewModelsInitialized);
        ticket.CurrentSegment = TransactionGeneralType.Order;
        var order = (OrderViewModel)ticket.OrderViewModel;
        await order.TrySetDefaultQuantity(); // as the switch of segment does
        order.OrderPrice = level;

        order.Quantity = 0m;
        Assert.False(ticket.PlaceTransactionCommand.CanExecute(null));
        Assert.Equal("QuantityZero", order.QuantityError);

        order.Quantity = 2m;
        await Submit(phone, ticket);
        var confirmation = await phone.Opened<OrderConfirmationViewModel>();
        var placed = Assert.Single(account.Orders);
        Assert.Equal((403, 2m, level), (placed.MarketId, placed.Quantity, placed.TriggerPrice));

        await app.Container.Resolve<IMvxNavigationService>().Navigate<TradeTicketViewModel, ITransactionPrepareParams>(new TransactionPrepareParams(
            ticket.Market, Direction.Buy, 2m, State.Edit, TransactionGeneralType.Order, (IOrder)confirmation.TransactionResult));
        var editing = await phone.Opened<TradeTicketViewModel>(t => t != ticket && t.AreViewModelsInitialized);
        var edited = (OrderViewModel)editing.OrderViewModel;
        (edited.Quantity, edited.OrderPrice) = (2m, level - 10m);
        await ((IMvxAsyncCommand)editing.PlaceTransactionCommand).ExecuteAsync();
        Assert.Equal(level - 10m, Assert.Single(account.Orders).TriggerPrice);
        // The accepted edit is confirmed by its action sheet, not shown as failed.
        await AppTests.Until(() => phone.Sheets.Count > 0);
        Assert.Null(editing.TradeError);
    }

    // A knockout trade: the ticket opened on the knockout market loads its levels, one is chosen from the levels screen
    // and the trade is placed at it.
    [Fact]
    public async Task Knockout_trade_is_placed_at_a_level_chosen_from_the_loaded_levels()
    {
        var phone = new Phone();
        var (app, backend) = await phone.SignedIn();
        await using var _ = backend;
        await app.Container.Resolve<INavigateToTradeTicketAction>().ExecuteGuarded(new NavigateToTradeTicketParams(new MarketId(410), Direction.Buy, 1000m));
        var ticket = await phone.Opened<TradeTicketViewModel>(t => t.AreViewModelsInitialized);
        var knockout = (KnockoutTradeTicketViewModel)ticket.KnockoutTradeTicketViewModel;
        for (var i = 0; i < 100 && !knockout.IsKnockoutLevelInitialized; i++) await Task.Delay(100);

        var choosing = ((IMvxAsyncCommand)knockout.SelectKnockoutLevelCommand).ExecuteAsync();
        var levels = await phone.Opened<KnockoutLevelsViewModel>(l => l.KnockoutLevels?.Count > 0);
        // Ten levels below the underlying's price (the knockout market is priced as USD/JPY), the first at least the minimum
        // distance (0.5) away, each next an increment (0.5) further.
        var values = levels.KnockoutLevels.Select(l => l.FormattedValue.Value).ToList();
        Assert.Equal(10, values.Count);
        Assert.InRange(backend.Store.FindMarket(402).Bid - values[0], 0.5m, 2.5m);
        Assert.All(values.Skip(1).Zip(values), pair => Assert.Equal(0.5m, pair.Second - pair.First));
        var chosen = levels.KnockoutLevels[0];
        levels.KnockoutLevelClickedCommand.Execute(chosen);
        await levels.DoneCommand.ExecuteAsync();
        await choosing;
        Assert.Same(chosen, knockout.SelectedKnockoutLevel);

        await Submit(phone, ticket);
        var position = Assert.Single(backend.Store.AccountOf(backend.Store.FindUser("cfd")).Positions);
        Assert.Equal((410, 1000m), (position.MarketId, position.Quantity));
    }

    // An open trade's limit edited on its confirmation: the change makes it dirty and its command sends the update of the
    // trade, which attaches the limit to the position on the backend.
    [Fact]
    public async Task Open_trades_limit_is_edited_from_its_confirmation()
    {
        var phone = new Phone();
        var (app, backend) = await phone.SignedIn();
        await using var _ = backend;
        var account = backend.Store.AccountOf(backend.Store.FindUser("cfd"));
        var level = Math.Round(backend.Store.FindMarket(403).Mid * 1.1m, 1);
        await app.Container.Resolve<INavigateToTradeTicketAction>().ExecuteGuarded(new NavigateToTradeTicketParams(new MarketId(403), Direction.Buy, 2m));
        await Submit(phone, await phone.Opened<TradeTicketViewModel>(t => t.AreViewModelsInitialized));
        var confirmation = await phone.Opened<TradeConfirmationViewModel>(c => c.InitializeTask?.Task.IsCompleted == true);

        (confirmation.TakeProfitOption.Selected, confirmation.TakeProfitOption.PriceValue) = (true, level);
        Assert.True(confirmation.IsDirty);
        await ((IMvxAsyncCommand)confirmation.ViewTransactionResultsCommand).ExecuteAsync();
        var limit = Assert.Single(account.Orders);
        Assert.Equal((Assert.Single(account.Positions).OrderId, "Limit", level), (limit.ParentOrderId.Value, limit.Type.ToString(), limit.TriggerPrice));
        Assert.Equal((true, level), (confirmation.TakeProfitOption.Selected, confirmation.TakeProfitOption.PriceValue)); // the refreshed confirmation shows it
    }

    // An order placed with a limit shows it on its confirmation; the limit edited there is sent and shown after the update.
    [Fact]
    public async Task Orders_limit_edited_from_its_confirmation_is_shown()
    {
        var phone = new Phone();
        var (app, backend) = await phone.SignedIn();
        await using var _ = backend;
        var mid = backend.Store.FindMarket(403).Mid;
        await app.Container.Resolve<INavigateToTradeTicketAction>().ExecuteGuarded(new NavigateToTradeTicketParams(new MarketId(403), Direction.Buy, 2m));
        var ticket = await phone.Opened<TradeTicketViewModel>(t => t.AreViewModelsInitialized);
        ticket.IsAdvancedTicket = true;
        ticket.CurrentSegment = TransactionGeneralType.Order;
        var order = (OrderViewModel)ticket.OrderViewModel;
        (order.Quantity, order.OrderPrice) = (2m, Math.Round(mid * 0.9m, 1));
        (order.TakeProfitOption.Selected, order.TakeProfitOption.PriceValue) = (true, Math.Round(mid * 1.1m, 1));
        await Submit(phone, ticket);
        var confirmation = await phone.Opened<OrderConfirmationViewModel>(c => c.InitializeTask?.Task.IsCompleted == true); // its items built
        Assert.Equal(Math.Round(mid * 1.1m, 1), confirmation.TakeProfitOption.PriceValue);

        confirmation.TakeProfitOption.PriceValue = Math.Round(mid * 1.2m, 1);
        await ((IMvxAsyncCommand)confirmation.ViewTransactionResultsCommand).ExecuteAsync();
        Assert.Equal((Math.Round(mid * 1.2m, 1), false), (confirmation.TakeProfitOption.PriceValue, confirmation.IsDirty));
    }

    private static async Task Submit(Phone phone, TradeTicketViewModel ticket)
    {
        var shown = phone.Shown.Count;
        var placing = ((IMvxAsyncCommand)ticket.PlaceTransactionCommand).ExecuteAsync();
        (await phone.Opened<TradeOrderConfirmationMessageViewModel>(m => phone.Shown.Skip(shown).Contains(m))).SubmitCommand.Execute(null);
        await placing;
    }

    // The knockout ticket's levels come in batches of 10 until the market's level count (25) is reached.
    [Fact]
    public async Task Knockout_levels_load_in_batches_up_to_the_markets_level_count()
    {
        var app = AppTests.StartApp();
        var decimals = app.Container.Resolve<IFormattedDecimalFactory>();
        var market = new Market
        {
            Id = new MarketId(400), PointFactorDivisor = 100, KnockoutLevelDecimalPlaces = 1, IsKnockout = true,
            Knockout = new MarketKnockout("Bull", 50m, default, 25, 100m, default, new MarketId(401))
        };
        var action = app.Container.Resolve<ILoadNextKnockoutLevelsAction>();
        IList<IKnockoutLevelPO> Loaded(int count) => Enumerable.Range(0, count)
            .Select(i => (IKnockoutLevelPO)new KnockoutLevelPO { FormattedValue = decimals.Create(110m - i * 0.5m, 1) }).ToList();

        var next = (await action.ExecuteGuarded(new LoadNextKnockoutLevelsActionParam { Market = market, KnockoutLevels = Loaded(20) }))
            .Select(l => l.FormattedValue.Value).ToList();
        Assert.Equal(new[] { 100m, 99.5m, 99m, 98.5m, 98m }, next); // a bull's levels go down an increment (50 points = 0.5) at a time

        Assert.Empty(await action.ExecuteGuarded(new LoadNextKnockoutLevelsActionParam { Market = market, KnockoutLevels = Loaded(25) }));
    }

    // A stop on the wrong side of the price (or too near it) is refused by the ticket's stop-loss validator.
    [Fact]
    public void Stop_loss_of_a_buy_must_stay_the_minimum_distance_below_the_sell_price()
    {
        var app = AppTests.StartApp();
        var market = new Market { Id = new MarketId(400), PriceDecimalPlaces = 2, MinDistance = 2m, MinDistanceUnits = DistanceUnits.Points };
        market.UpdateMarketPrice(new MarketPrice(market.Id, 101m, 99m, MarketStatusSummary.Normal, 2, null, 1m, 1, 2, default,
            null, app.Container.Resolve<IFormattedDecimalFactory>(), new FenvaRex.Domain.Calculators.KnockoutPriceCalculator(false, KnockoutMarketType.None)));
        var stop = new StopLoss { Market = market, Direction = Direction.Buy, Quantity = 1, PriceValue = 98m, IsDirty = true };

        // The tickets create their stop/limit options in Edit mode.
        var validator = app.Container.Resolve<IStopLossValidatorFactory>().Create(TransactionMode.Edit, () => stop);
        var result = validator.Validate(new ValidationContext<IStopLossProperties>(stop));
        Assert.Equal("PriceErrorTooHigh", Assert.Single(result.Errors).ErrorMessage); // above 99 - 2

        stop.PriceValue = 97m;
        Assert.True(validator.Validate(new ValidationContext<IStopLossProperties>(stop)).IsValid);
    }

    // A digital gold user's ticket estimates a trade of gold priced in USD in the account's currency (GBP): the FX
    // conversion fee, taken in the market's currency, is converted with the price.
    [Fact]
    public async Task Digital_gold_estimated_value_converts_the_fee_into_the_account_currency()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        var decimals = app.Container.Resolve<IFormattedDecimalFactory>();
        var market = new Market { Id = new MarketId(411), MarketCurrencyId = 1, PriceDecimalPlaces = 2 };
        market.UpdateMarketPrice(new MarketPrice(market.Id, 2001m, 1999m, MarketStatusSummary.Normal, 2, null, 1m, 1, 2, default,
            null, decimals, new FenvaRex.Domain.Calculators.KnockoutPriceCalculator(false, KnockoutMarketType.None)));
        var converter = new DigitalGoldEstimatedValueStringConverter(app.Container.Resolve<ICurrencyRepository>(), new FixedFxRate(0.8m),
            app.Container.Resolve<IDecimalToCurrencyStringConverter>(), new DigitalGoldFxFeeCalculator(0.01m), decimals);

        converter.Convert(market, Direction.Buy, 2m, out var estimated);
        var price = market.GetPriceForDirection(Direction.Buy);
        Assert.Equal((price * 2m + price * 2m * 0.01m) * 0.8m, estimated.Value);
    }

    private class FixedFxRate(decimal rate) : IFxConversionRepository
    {
        public decimal? Find(int fromCurrencyId, int toCurrencyId, Direction direction) => rate;
    }

    // The trade ticket's stop/limit options: size and average open price of the market's positions once the trade is done.
    // Held: order 1, 10 @ 100 and order 2, 10 @ 130 (buys). A sell closes the oldest order first.
    [Theory]
    [InlineData(Direction.Buy, 20.0, 120.0, 40.0, false, 117.5)]
    [InlineData(Direction.Sell, 5.0, 95.0, 15.0, false, 120.0)]
    [InlineData(Direction.Sell, 15.0, 95.0, 5.0, false, 130.0)]
    [InlineData(Direction.Sell, 20.0, 95.0, 0.0, false, 95.0)]
    [InlineData(Direction.Sell, 30.0, 95.0, 10.0, true, 95.0)]
    [InlineData(Direction.Sell, null, 95.0, 20.0, false, 115.0)]
    public void Associated_positions_give_the_size_and_weighted_open_price_after_the_trade(Direction trade, double? quantity, double price,
        double expectedQuantity, bool expectedReversing, double expectedPrice)
    {
        var app = AppTests.StartApp();
        var calculator = app.Container.Resolve<IAssociatedPositionsCalculator>();
        var positions = new List<IPosition> { PortfolioTests.OpenPosition(app, null, 2, 10, 130, 2), PortfolioTests.OpenPosition(app, null, 1, 10, 100, 1) };
        var tradeQuantity = (decimal?)quantity;

        var size = calculator.CalculateAssociatedQuantity(positions, tradeQuantity, trade == Direction.Buy, out var reversing);
        var average = calculator.CalculateWeightedPrice(positions, tradeQuantity, (decimal)price, trade, Direction.Buy, size, reversing);

        Assert.Equal(((decimal)expectedQuantity, expectedReversing, (decimal)expectedPrice), (size, reversing, average));
    }

    // A V1 quote (the ticket's, the close screen's) that expires while quoting is reset and told of by a snackbar, which its tap hides.
    [Fact]
    public async Task Expired_quote_is_reset_and_a_snackbar_says_so_only_while_quoting()
    {
        var app = AppTests.StartApp();
        var ticket = AppTests.Fake.Of<IQuoteHandler>();
        var snackbars = new List<SnackbarMessage>();
        using var _ = app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(snackbars.Add, MvxReference.Strong);
        var action = app.Container.Resolve<ICancelQuoteWithSnackbarAction>().AttachDataContext(ticket);

        await action.ExecuteGuarded();
        Assert.Empty(snackbars);
        Assert.DoesNotContain("ResetValues", AppTests.Fake.Get(ticket).Calls);

        ticket.IsQuotingInProgress = true;
        await action.ExecuteGuarded();

        Assert.Contains("ResetValues", AppTests.Fake.Get(ticket).Calls);
        var shown = Assert.Single(snackbars);
        Assert.True(shown.Show);
        Assert.Equal("QuoteTimeExpired", shown.Payload.Key);
        shown.Payload.SnackbarTappedCommand.Execute(null);
        Assert.Equal(new[] { "QuoteTimeExpired" }, snackbars.Last().Keys);
        Assert.False(snackbars.Last().Show);
    }

    // The phone platform: device, theme, dialogs (answered with their first button), analytics, browser and page stack.
    internal sealed class Phone : IMvxViewPresenter, IPlatformDeviceInfo, IThemeRepository, IDialogPresenter, IAnalyticsTracker, ISecureBrowserService,
        IBackNavigationService, INavigationInformationService
    {
        public ConcurrentQueue<IDialog> Dialogs { get; } = new();
        public ConcurrentQueue<IMvxViewModel> Shown { get; } = new();
        public Task<bool> Show(MvxViewModelRequest request)
        {
            var viewModel = (request as MvxViewModelInstanceRequest)?.ViewModelInstance;
            viewModel?.ViewCreated();
            viewModel?.ViewAppearing();
            viewModel?.ViewAppeared();
            Shown.Enqueue(viewModel); // shown once its view events ran: a test goes on with it as the user would
            return Task.FromResult(true);
        }
        public Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(true);
        public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
        public FenvaRex.Mobile.Core.Enums.Platforms.Platform Platform => FenvaRex.Mobile.Core.Enums.Platforms.Platform.Android;
        public bool PushNotificationsEnabled => false;
        public string OsVersion => "14";
        public Theme CurrentTheme => Theme.Light;
        public System.Drawing.Color this[string colorKey] => System.Drawing.Color.Black;
        public Task<IDialogResult> Present(IDialog dialog)
        {
            Dialogs.Enqueue(dialog);
            return Task.FromResult<IDialogResult>(new FirstButton());
        }
        public List<IActionSheet> Sheets { get; } = new();
        public Task<IActionSheetOption> Present(IActionSheet actionSheet)
        {
            lock (Sheets) Sheets.Add(actionSheet);
            return Task.FromResult<IActionSheetOption>(null);
        }
        public void TrackEvent(string eventName, IReadOnlyDictionary<string, string> attributes) { }
        public Task OpenAsync(string url) => Task.CompletedTask;
        public void Close(Type viewModelType) { }
        public void CloseAll() { }
        public Task<Type> GetCurrentPageViewModelType() => Task.FromResult<Type>(null);

        private sealed class FirstButton : IDialogResult
        {
            public DialogOption Option => DialogOption.First;
            public bool IsCheckboxChecked => false;
        }

        /// <summary>Starts the app on this phone against the backend stand-in, signed in as the cfd user.</summary>
        internal async Task<(App App, Backend.Backend Backend)> SignedIn()
        {
            var app = AppTests.StartApp(this);
            Register(app);
            var backend = await BackendStartTests.StartBackend(app);
            await BackendStartTests.SignIn(app, "cfd");
            return (app, backend);
        }

        internal async Task<T> Opened<T>(Func<T, bool> ready = null) where T : class
        {
            for (var i = 0; i < 150; i++)
            {
                if (Shown.OfType<T>().LastOrDefault() is { } viewModel && (ready?.Invoke(viewModel) ?? true))
                    return viewModel;
                await Task.Delay(100);
            }
            throw new TimeoutException(typeof(T).Name + " was not shown");
        }

        internal void Register(App app)
        {
            app.Container.RegisterInstance<IPlatformDeviceInfo>(this);
            app.Container.RegisterInstance<IThemeRepository>(this);
            app.Container.RegisterInstance<IDialogPresenter>(this);
            app.Container.RegisterInstance<IAnalyticsTracker>(this);
            app.Container.RegisterInstance<ISecureBrowserService>(this);
            app.Container.RegisterInstance<IBackNavigationService>(this);
            app.Container.RegisterInstance<INavigationInformationService>(this);
        }
    }

    private sealed class StopLoss : IStopLossProperties
    {
        public IMarket Market { get; init; }
        public Direction Direction { get; init; }
        public decimal? Quantity { get; init; }
        public decimal? PriceValue { get; set; }
        public decimal? OrderPrice => null;
        public decimal? KnockoutLevel => null;
        public bool Guaranteed => false;
        public OrderApplicability OrderApplicability => default;
        public DateTime? ExpiryDateTime => null;
        public bool ShouldValidate => true;
        public bool IsDirty { get; init; }
        public bool IsTrailingStop => false;
        public decimal? PointsForTrailingValue => null;
    }
}
