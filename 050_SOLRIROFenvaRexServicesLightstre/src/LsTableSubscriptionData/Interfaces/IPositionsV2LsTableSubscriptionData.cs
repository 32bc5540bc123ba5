/*
 * Marker for positions-V2 subscription data, keyed by client account.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface IPositionsV2LsTableSubscriptionData : IClientAccountLsTableSubscriptionData
    {
    }
}
