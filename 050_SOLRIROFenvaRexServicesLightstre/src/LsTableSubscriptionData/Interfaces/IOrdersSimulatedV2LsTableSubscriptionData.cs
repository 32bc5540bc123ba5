/*
 * Marker for simulated-order V2 subscription data, keyed by account.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface IOrdersSimulatedV2LsTableSubscriptionData : IClientAccountLsTableSubscriptionData
    {
    }
}
