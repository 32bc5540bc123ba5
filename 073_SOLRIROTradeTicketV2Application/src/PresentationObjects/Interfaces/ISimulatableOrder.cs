/*
 * Declares an order type that can request a V2 simulation and compute its summary from
 * simulated-change data.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.ChangesNotifications;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

public interface ISimulatableOrder
{
    /// <summary>
    /// The response may be null, and forceRequest defaults to false.
    /// </summary>
    Task<IPlaceOrderResponse?> RequestV2Simulation(IMarket market, MarketStatusSummary marketStatusSummary,
        Direction direction, bool forceRequest = false);

    Task CalculateOrderSummary(IMarket market, OrderSimulatedV2Change data);
}
