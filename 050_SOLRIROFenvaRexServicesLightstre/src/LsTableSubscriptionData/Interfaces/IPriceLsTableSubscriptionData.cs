/*
 * Price subscription data keyed by a market id instead of an account.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces
{
    public interface IPriceLsTableSubscriptionData : ILsTableSubscriptionData
    {
        int MarketId { get; }
    }
}
