/*
 * Factory contract whose Create call returns an IHeartbeatSubscription.
 */
namespace FenvaRex.Domain.Models.Subscriptions.Interfaces
{
    public interface IHeartbeatSubscriptionFactory
    {
        IHeartbeatSubscription Create();
    }
}
