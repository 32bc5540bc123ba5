using DryIoc;
using FenvaRex.Mobile.Core.Enums.Spotlight;
using SOLRIRO.Spotlight.Services;
using SOLRIRO.Spotlight.Storage;
using Xunit;

namespace FenvaRex.Tests;

public class SpotlightTests
{
    [Fact]
    public void Turning_spotlights_off_marks_every_screen_shown_and_keeps_them_shown_until_turned_on_again()
    {
        var container = AppTests.StartApp().Container;
        var interactor = container.Resolve<ISpotlightInteractor>();
        var storage = container.Resolve<ISpotlightStorage>();
        Assert.True(storage.IsSpotlightEnabled);
        Assert.Empty(storage.ShownSpotlights);

        interactor.IsSpotlightEnabled = false;
        interactor.MarkAllAsUnseen();
        Assert.Equal(new[] { SpotlightScreen.Watchlist }, storage.ShownSpotlights);
        Assert.False(storage.IsSpotlightEnabled);

        interactor.IsSpotlightEnabled = true;
        Assert.Empty(storage.ShownSpotlights);
        interactor.Hide(SpotlightScreen.Watchlist).If(() => true);
        Assert.Equal(new[] { SpotlightScreen.Watchlist }, container.Resolve<ISpotlightStorage>().ShownSpotlights);
    }

    [Fact]
    public async Task A_cash_equity_user_opening_price_alerts_has_the_watchlist_spotlight_stored_as_shown()
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<FenvaRex.Mobile.Core.Services.Interfaces.IDialogPresenter>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<SOLRIRO.Shared.Abstractions.Services.ISecureBrowserService>());
        app.Container.RegisterInstance(PortfolioActionsTests.Fake.Of<FenvaRex.Mobile.Core.Services.Interfaces.IBackNavigationService>());
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "equity");

        app.Container.Resolve<SOLRIRO.PriceAlerts.Application.ViewModels.PriceAlertsViewModel>();

        Assert.Equal(new[] { SpotlightScreen.Watchlist }, app.Container.Resolve<ISpotlightStorage>().ShownSpotlights);
        app.Container.Resolve<SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces.IStreamingClient>().Dispose();
    }
}
