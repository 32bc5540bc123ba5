/*
 * Factory contract whose Create call returns an IOrdersSimulatedV2Subscription.
 */
namespace FenvaRex.Domain.Models.Subscriptions.Interfaces
{
    public interface IOrdersSimulatedV2SubscriptionFactory
    {
        IOrdersSimulatedV2Subscription Create();
    }
}
