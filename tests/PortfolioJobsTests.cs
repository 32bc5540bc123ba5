using DryIoc;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.Actions.Portfolio.CloseAll.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Portfolio.Contracts.Observers;
using Xunit;
using BackendServer = FenvaRex.Backend.Backend;
using Store = FenvaRex.Backend.Store;

namespace FenvaRex.Tests;

/// <summary>The portfolio's jobs against the backend stand-in, through the app's container.</summary>
public class PortfolioJobsTests
{
    // The platform's dialogs: every dialog is answered with its first button.
    private sealed class FirstButton : IDialogPresenter
    {
        public Task<IDialogResult> Present(IDialog dialog) => Task.FromResult(PortfolioActionsTests.Fake.Of<IDialogResult>(("Option", DialogOption.First)));
        public Task<IActionSheetOption> Present(IActionSheet actionSheet) => Task.FromResult<IActionSheetOption>(null);
    }

    internal static async Task Until(Func<bool> condition)
    {
        var deadline = DateTime.UtcNow.AddSeconds(15);
        while (!condition() && DateTime.UtcNow < deadline)
            await Task.Delay(100);
        Assert.True(condition());
    }

    /// <summary>Starts the app and the backend, signs the user in; the account is the user's client account on the backend.</summary>
    internal static async Task<(FenvaRex.Mobile.Core.App App, BackendServer Backend, Store.Account Account, List<string> Snackbars)> Start(string user)
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance<IDialogPresenter>(new FirstButton());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IAnalyticsTracker>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IThemeRepository>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IPlatformDeviceInfo>());
        var backend = await BackendStartTests.StartBackend(app);
        var signedIn = await BackendStartTests.SignIn(app, user);
        var snackbars = new List<string>();
        app.Container.Resolve<IMvxMessenger>().Subscribe<SnackbarMessage>(m => { lock (snackbars) snackbars.AddRange(new[] { m.Payload?.Key, m.Payload?.Message }); }, MvxReference.Strong);
        return (app, backend, backend.Store.FindAccount(signedIn.CurrentClientAccountId), snackbars);
    }

    internal static void Trade(BackendServer backend, Store.Account account, int marketId, int tradingAccountId, decimal quantity,
        Direction direction = Direction.Buy) =>
        backend.Store.Trade(account, new NewTradeOrderRequestDTO { MarketId = marketId, Direction = direction, Quantity = quantity, TradingAccountId = tradingAccountId });

    [Fact]
    public async Task A_positions_pnl_follows_the_streamed_price()
    {
        var (app, backend, account, _) = await Start("cfd");
        await using var _ = backend;
        Trade(backend, account, 400, 401, 100000);
        var position = Assert.Single(await app.Container.Resolve<IOpenPositionsPool>().GetOpenPositions());

        var pnls = new List<decimal>();
        using var subscription = app.Container.Resolve<IPnLObserver>().GetPnLObservable(position).Subscribe(m => { lock (pnls) pnls.Add(m.Value); });
        await Until(() => { lock (pnls) return pnls.Distinct().Count() > 2; });

        Assert.Contains(pnls, p => p != 0);
    }

    [Fact]
    public async Task Cancelling_an_order_on_its_row_asks_then_cancels_it_on_the_backend()
    {
        var (app, backend, account, snackbars) = await Start("cfd");
        await using var _ = backend;
        backend.Store.PlaceOrder(account, new NewStopLimitOrderRequestDTO { MarketId = 400, Direction = Direction.Buy, Quantity = 1000, TradingAccountId = 401, TriggerPrice = 1.2m }, OrderType.Limit);
        var order = Assert.Single(await app.Container.Resolve<IActiveOrdersPool>().GetActiveOrders());

        var result = await app.Container.Resolve<ICancelOrderWithConfirmationAction>().ExecuteGuarded(order);

        Assert.True(result?.IsSuccessful);
        Assert.Equal(OrderStatus.Cancelled, Assert.Single(account.Orders).Status);
        Assert.Contains("OrderHasBeenCancelled", snackbars);
    }

    [Fact]
    public async Task Closing_all_positions_closes_both_directions_on_the_backend_and_confirms_it()
    {
        var (app, backend, account, snackbars) = await Start("cfd");
        await using var _ = backend;
        Trade(backend, account, 400, 401, 1000);
        Trade(backend, account, 403, 401, 2, Direction.Sell);
        await Until(() => app.Container.Resolve<IOpenPositionsPool>().GetOpenPositions().Result.Count() == 2);

        await app.Container.Resolve<ICloseAllPositionsAction>().ExecuteGuarded();

        Assert.Empty(account.Positions);
        Assert.Contains("AllPositionsClosedSuccessfully", snackbars);
    }
}
