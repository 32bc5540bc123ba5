/*
 * Marker for DMA order subscription data, keyed by client account.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface IDmaOrdersLsTableSubscriptionData : IClientAccountLsTableSubscriptionData
    {
    }
}
