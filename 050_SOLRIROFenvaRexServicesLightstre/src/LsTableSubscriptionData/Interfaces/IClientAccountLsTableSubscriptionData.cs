/*
 * Subscription data tied to a single client account by its id.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface IClientAccountLsTableSubscriptionData : ILsTableSubscriptionData
    {
        int ClientAccountId { get; }
    }
}
