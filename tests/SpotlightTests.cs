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
}
