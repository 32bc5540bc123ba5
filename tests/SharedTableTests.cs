using DryIoc;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Interfaces.Observers;
using SOLRIRO.PriceAlerts.Application.Models;
using Xunit;

namespace FenvaRex.Tests;

public class SharedTableTests
{
    [Fact]
    public async Task Two_screens_on_one_market_both_get_its_prices_and_one_leaving_keeps_the_others()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        int prices = 0, alerts = 0;

        // The market price observer (ticket, watchlist) and the price alert observer subscribe the same PRICES table.
        using var price = app.Container.Resolve<IChangesObserver<PriceChange>>().SubscribeFor(400, _ => Interlocked.Increment(ref prices));
        var alert = app.Container.Resolve<IChangesObserver<PriceAlertChange>>().SubscribeFor(400, _ => Interlocked.Increment(ref alerts));
        await PortfolioJobsTests.Until(() => prices > 0 && alerts > 0);

        alert.Dispose();
        var before = prices;
        await PortfolioJobsTests.Until(() => prices > before);
    }
}
