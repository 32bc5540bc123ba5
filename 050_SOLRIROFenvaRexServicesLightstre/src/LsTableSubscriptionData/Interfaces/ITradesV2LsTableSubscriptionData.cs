/*
 * Marker for trades-V2 subscription data, keyed by client account.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface ITradesV2LsTableSubscriptionData : IClientAccountLsTableSubscriptionData
    {
    }
}
