/*
 * Four Lightstreamer adapters; with no explicit values they are numbered 0 to 3.
 */
namespace SOLRIRO.FenvaRex.Mocks.Common.Enums
{
    public enum LightstreamerAdapter
    {
        OrdersV2,
        PositionsV2,
        OrdersSimulatedV2,
        PriceAlerts
    }
}
