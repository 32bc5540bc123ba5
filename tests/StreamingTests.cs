/*
 * Exercises the streaming listeners and price observers. Two tests push hand-built ItemUpdate rows
 * into a positions listener and a contracts listener, then fire their processing cycle by hand and
 * check what each delivers through the callback it was built with. The third test starts the app,
 * signs in against the backend and subscribes two observers to market 400's prices.
 */
using com.lightstreamer.client;
using DryIoc;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;
using System.Timers;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Interfaces.Observers;
using SOLRIRO.PriceAlerts.Application.Models;
using Xunit;

namespace FenvaRex.Tests;

public class StreamingTests
{
    /// <summary>
    /// Stands in for the timer-driven processor, so a test decides exactly when a processing cycle
    /// runs.
    /// </summary>
    private class ManualCycle : IUpdatesProcessor
    {
        public event ElapsedEventHandler UpdatesProcessingCycle;
        public TimeSpan UpdatesProcessingInterval { get; set; }
        /// <summary>
        /// Raises the cycle event synchronously with null event args.
        /// </summary>
        public void Run() => UpdatesProcessingCycle?.Invoke(this, null);
    }

    [Fact]
    public void PositionUpdatesAreKeptPerPositionIdUntilTheNextCycleAndMappedByFieldPosition()
    {
        var cycle = new ManualCycle();
        var delivered = new List<PositionV2DTO>();
        var listener = new PositionsV2Listener(delivered.Add, updatesProcessor: cycle);
        var fields = listener.Schema.Split(' ');
        // Builds values in the listener's own Schema field order, so each value sits at its
        // field's position; fields not named here are null.
        ItemUpdate Update(string positionId, string quantity) =>
            new("ID.9", 1, false, fields, fields.Select(f => f switch
            {
                "position_id" => positionId, "quantity" => quantity, "direction_id" => "1", "market_id" => "400", "client_account_id" => "9",
                _ => null
            }).ToArray());

        // Sent before StartUpdates, so even after a cycle nothing is delivered.
        listener.onItemUpdate(Update("11", "1"));
        cycle.Run();
        Assert.Empty(delivered);

        listener.StartUpdates();
        listener.onItemUpdate(Update("11", "2"));
        listener.onItemUpdate(Update("12", "5"));
        // Replaces the pending update for position 11, so quantity 2 is never delivered.
        listener.onItemUpdate(Update("11", "3"));
        cycle.Run();
        // The second cycle adds nothing, since exactly two positions are expected.
        cycle.Run();

        // Ordered by id because delivery order is not asserted.
        Assert.Equal(new[] { (11L, 3m), (12L, 5m) }, delivered.Select(p => (p.PositionId, p.Quantity.Value)).OrderBy(p => p.PositionId));
        // Direction id "1" is expected to map to Buy.
        Assert.All(delivered, p => Assert.Equal((400, 9, OrderDirectionType.Buy), (p.MarketId, p.ClientAccountId, p.DirectionId)));
    }

    [Fact]
    public void Contract_updates_for_two_contracts_in_one_cycle_are_both_delivered()
    {
        var cycle = new ManualCycle();
        var delivered = new List<SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.ContractDTO>();
        var listener = new ContractListener(delivered.Add, updatesProcessor: cycle);
        var fields = listener.Schema.Split(' ');
        // Flags whose names start with "is_" get "true"; other fields besides contract_id are
        // null.
        ItemUpdate Update(string contractId) =>
            new("ID.9", 1, false, fields, fields.Select(f => f == "contract_id" ? contractId : f.StartsWith("is_") ? "true" : null).ToArray());

        listener.StartUpdates();
        listener.onItemUpdate(Update("21"));
        listener.onItemUpdate(Update("22"));
        cycle.Run();

        Assert.Equal(new[] { 21, 22 }, delivered.Select(c => c.ContractId).Order());
    }

    [Fact]
    public async Task Two_screens_on_one_market_both_get_its_prices_and_one_leaving_keeps_the_others()
    {
        var app = AppTests.StartApp();
        await using var backend = await BackendStartTests.StartBackend(app);
        await BackendStartTests.SignIn(app, "cfd");
        int prices = 0, alerts = 0;

        // The market price observer (ticket, watchlist) and the price alert observer subscribe the same PRICES table.
        using var price = app.Container.Resolve<IChangesObserver<PriceChange>>().SubscribeFor(400, _ => Interlocked.Increment(ref prices));
        // Not a using declaration, so it can be disposed partway through the test.
        var alert = app.Container.Resolve<IChangesObserver<PriceAlertChange>>().SubscribeFor(400, _ => Interlocked.Increment(ref alerts));
        await AppTests.Until(() => prices > 0 && alerts > 0);

        // Prices must keep arriving to the other subscriber after this one leaves.
        alert.Dispose();
        var before = prices;
        await AppTests.Until(() => prices > before);
    }
}
