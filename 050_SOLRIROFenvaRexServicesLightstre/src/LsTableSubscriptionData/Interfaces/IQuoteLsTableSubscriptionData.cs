/*
 * Marker for quote subscription data, keyed by client account.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface IQuoteLsTableSubscriptionData : IClientAccountLsTableSubscriptionData
    {
    }
}
