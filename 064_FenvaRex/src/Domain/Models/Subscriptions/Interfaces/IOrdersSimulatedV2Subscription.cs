/*
 * Contract for a subscription that raises ValueChanged with an OrderSimulatedV2Change payload.
 */
using System;
using FenvaRex.Domain.ChangesNotifications;

namespace FenvaRex.Domain.Models.Subscriptions.Interfaces
{
    public interface IOrdersSimulatedV2Subscription
    {
        event EventHandler<OrderSimulatedV2Change> ValueChanged;
    }
}
