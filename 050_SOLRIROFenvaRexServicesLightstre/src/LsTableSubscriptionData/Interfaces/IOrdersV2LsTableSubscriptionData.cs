/*
 * Marker for orders-V2 subscription data, keyed by client account.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface IOrdersV2LsTableSubscriptionData : IClientAccountLsTableSubscriptionData
    {
    }
}
