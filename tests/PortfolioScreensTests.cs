using DryIoc;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using Xunit;

namespace FenvaRex.Tests;

public class PortfolioScreensTests
{
    private static async Task Until(Func<bool> condition)
    {
        var deadline = DateTime.UtcNow.AddSeconds(15);
        while (!condition() && DateTime.UtcNow < deadline)
            await Task.Delay(100);
        Assert.True(condition());
    }

    [Fact]
    public async Task The_positions_page_lists_a_trade_placed_on_the_backend_with_its_pnl()
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IDialogPresenter>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IAnalyticsTracker>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<IThemeRepository>());
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        backend.Store.Trade(backend.Store.FindAccount(100),
            new NewTradeOrderRequestDTO { MarketId = 400, Direction = Direction.Buy, Quantity = 100000, TradingAccountId = 401 });

        var positions = app.Container.Resolve<PositionsViewModel>();
        await positions.Initialize();
        await Until(() => positions.OpenItems.Count > 0);
        var position = Assert.IsAssignableFrom<IPositionPO>(Assert.Single(positions.OpenItems));
        Assert.Equal(("GBP/USD", 1005L), (position.MarketName, position.OrderId));

        // The page's list subscribes its rows: the P&L comes from the prices the backend streams.
        ((FenvaRex.Mobile.Core.PresentationObjects.Interfaces.ISubscriber)position).Subscribe();
        string PnL() => position.ProfitAndLoss.StyledTexts.Last().Content;
        await Until(() => !string.IsNullOrEmpty(PnL()) && PnL() != "Waiting");
    }
}
