/*
 * Contract for a subscription that raises ValueChanged with a HeartbeatChange payload.
 */
using System;
using FenvaRex.Domain.ChangesNotifications;

namespace FenvaRex.Domain.Models.Subscriptions.Interfaces
{
    public interface IHeartbeatSubscription
    {
        event EventHandler<HeartbeatChange> ValueChanged;
    }
}
