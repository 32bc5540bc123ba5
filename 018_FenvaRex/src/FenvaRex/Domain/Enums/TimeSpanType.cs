/*
 * Keys that name configured time spans, numbered from 0 in the order they are declared.
 */
namespace FenvaRex.Domain.Enums
{
    public enum TimeSpanType
    {
        Half,
        FXRateRefreshFrequency,
        MarketDetailsRefreshInterval,
        PlaceOrderAcceptanceCritical,
        TradeTicketV2OrderBarierSimulationRequest,
    }
}
